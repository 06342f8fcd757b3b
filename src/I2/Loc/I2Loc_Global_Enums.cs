/*
 * Declares shared I2.Loc enumerations for term kinds, spreadsheet update modes, translation flags,
 * plural and input tags, and language data flags.
 */
using System;
using UnityEngine;

namespace I2.Loc
{
    public enum eTermType { Text, Font, Texture, AudioClip, GameObject, Sprite, Material, Object}
    public enum eSpreadsheetUpdateMode { None, Replace, Merge, AddNewTerms }
    /// <summary>
    /// AutoTranslated_All is 255, so it has every bit set.
    /// </summary>
    public enum TranslationFlag : byte { AutoTranslated_Normal = 1, AutoTranslated_Touch = 2, AutoTranslated_All = 255 }
    public enum eTransTag_Plural { Any, Zero, One, Many }
    public enum eTransTag_Input { Any, PC, Touch }
    /// <summary>
    /// The values 1, 2 and 4 use separate bits, so they can be combined.
    /// </summary>
    public enum eLanguageDataFlags { DISABLED = 1, KEEP_LOADED = 2, NOT_LOADED = 4 }
}
