/*
 * Lists the ten kinds of achievement, from zone clears to weapon upgrades.
 */
using UnityEngine;

public enum AchievementType
{
    BeatZone,
    BossKills,
    ClicksCumulative,
    ClicksInOneSecond,
    DpsReach,
    Gold,
    GoldCumulative,
    LevelUpsWeapon,
    MonstersKills,
    UpgradesWeapon
}
