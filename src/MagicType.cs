/*
 * Lists the magic kinds, with None first, so the default value is None.
 */
using UnityEngine;

public enum MagicType
{
    None,
    DoubleMoney,
    Clickstorm,
    Powersurge,
    GoldenClicks,
    TheDarkRitual,
    SuperClicks,
    Energize,
    Reload
}
