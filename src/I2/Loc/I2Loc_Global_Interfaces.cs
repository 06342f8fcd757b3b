/*
 * Defines I2.Loc contracts for looking up parameter values and loading assets from bundles. It
 * also declares a struct that carries a term, its text, the source language, target language codes
 * and results.
 */
using UnityEngine;
using UnityEngine.UI;

namespace I2.Loc
{
    public interface ILocalizationParamsManager
    {
        string GetParameterValue( string Param );
    }

    public interface IResourceManager_Bundles
    {
        T LoadFromBundle<T>(string path) where T : UnityEngine.Object;
    }
    
    public struct TranslationRequest
    {
        public string Term;
        public string Text;
        public string LanguageCode;
        public string[] TargetLanguagesCode;
        public string[] Results;
    }
}
