/*
 * Builds the achievement catalogue as fresh objects on each request. GetStuff calls nine private
 * builders in a fixed order. Each builder fills a list of AchivementSimple entries that share one
 * AchievementType, then wraps the list in an AchivementBlock under its own block id. Every entry
 * carries an id, a title key, a description key, a BigInt threshold and a Reward. Nothing is
 * cached, so each GetStuff call returns new lists and new entry objects, 56 entries in all, and
 * within every block the thresholds rise from the first entry to the last.
 */
using System.Collections.Generic;

/// <summary>
/// The class holds no data besides the shared instance; all catalogue values are written inline in
/// the builder methods, so changing an achievement means editing the matching builder.
/// </summary>
public class AchivementList 
{
    /// <summary>
    /// Created when the class is first used; because the constructor is public, other instances can
    /// still be made, and each one produces the same catalogue.
    /// </summary>
    public static AchivementList instance = new AchivementList();

    /// <summary>
    /// Does no work; nothing is built until GetStuff is called.
    /// </summary>
    public AchivementList()
    {

    }

    /// <summary>
    /// Returns nine blocks in this order: gold, cumulative gold, hero level-ups, hero upgrades,
    /// DPS, clicks per second, total clicks, zones, boss kills. A caller that reads the result by
    /// position would see shifted indexes if a block were inserted before the end.
    /// </summary>
    public List<AchivementBlock> GetStuff()
    {
        // A new list on every call, so changes a caller makes to the returned list or its entries
        // do not carry into the next call.
        List<AchivementBlock> list = new List<AchivementBlock>();

        {
            // Each braced section adds exactly one AchivementBlock; the braces only scope the
            // call.
            list.Add(GetGold());
        }


        {
            list.Add(GetGoldCumulative());
        }


        {
            list.Add(GetHeroLvlUp());
        }

        {
            list.Add(GetHeroUpgrades());
        }

        {
            list.Add(GetDpsReach());
        }
        {
            list.Add(GetClicksPerSec());
        }
        {
            list.Add(GetTotolClicks());
        }
        {
            list.Add(GetBeatZone());
        }
        {
            list.Add(GetBossKills());
        }

        // Always holds nine blocks, never null or empty.
        return list;
    }


    //Gold
    AchivementBlock GetGold()
    {
        // Four Gold entries with thresholds 5.000e5, 5.000e12, 5.000e20 and 5.000e31; the string
        // is scientific notation, so the first is 5 × 10^5 = 500,000.
        List<AchivementSimple> list = new List<AchivementSimple>();

        // Every Reward in this class is built as (BigInt 0, BigInt n, 0, 0), and only the second
        // argument n differs between entries: here it is 2, rising to 3, 5 and 7 in the next three
        // entries.
        list.Add(new AchivementSimple(
            "a_gold_0",
            "a_gold_0_title",
            "a_gold_0_desc",
            BigInt.Create("5.000e5"),
            new Reward(BigInt.Create(0), BigInt.Create(2), 0, 0),
             AchievementType.Gold));

        list.Add(new AchivementSimple(
            "a_gold_1",
            "a_gold_1_title",
            "a_gold_1_desc",
            BigInt.Create("5.000e12"),
            new Reward(BigInt.Create(0), BigInt.Create(3), 0, 0),
            AchievementType.Gold));

        list.Add(new AchivementSimple(
            "a_gold_2",
            "a_gold_2_title",
            "a_gold_2_desc",
            BigInt.Create("5.000e20"),
            new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
            AchievementType.Gold));

        list.Add(new AchivementSimple(
            "a_gold_3",
            "a_gold_3_title",
            "a_gold_3_desc",
            BigInt.Create("5.000e31"),
            new Reward(BigInt.Create(0), BigInt.Create(7), 0, 0),
               AchievementType.Gold));

        // The block id ab_gold groups the four entries, and the list is handed over as built, in
        // ascending threshold order.
        return new AchivementBlock("ab_gold", list);
    }

    /// <summary>
    /// Twelve GoldCumulative entries from 1.000e6 up to 1.000e74. The gaps widen early (×10^3,
    /// ×10^6, ×10^5, ×10^12), then settle at a steady ×10^6 from 1.000e32 on, e.g. 1e32 → 1e38 →
    /// 1e44.
    /// </summary>
    AchivementBlock GetGoldCumulative()
    {
        List<AchivementSimple> list = new List<AchivementSimple>();

        // The second Reward argument is 5 for the first two entries, 10 for the next two and 25
        // for the remaining eight.
        list.Add(new AchivementSimple("a_goldcum_0", "a_goldcum_0_title", "a_goldcum_0_desc", BigInt.Create("1.000e6"), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
            AchievementType.GoldCumulative));

        list.Add(new AchivementSimple("a_goldcum_1", "a_goldcum_1_title", "a_goldcum_1_desc", BigInt.Create("1.000e9"), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
            AchievementType.GoldCumulative));

        list.Add(new AchivementSimple("a_goldcum_2", "a_goldcum_2_title", "a_goldcum_2_desc", BigInt.Create("1.000e15"), new Reward(BigInt.Create(0), BigInt.Create(10), 0, 0),
            AchievementType.GoldCumulative));

        list.Add(new AchivementSimple("a_goldcum_3", "a_goldcum_3_title", "a_goldcum_3_desc", BigInt.Create("1.000e20"), new Reward(BigInt.Create(0), BigInt.Create(10), 0, 0),
            AchievementType.GoldCumulative));

        list.Add(new AchivementSimple("a_goldcum_4", "a_goldcum_4_title", "a_goldcum_4_desc", BigInt.Create("1.000e32"), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
            AchievementType.GoldCumulative));

        list.Add(new AchivementSimple("a_goldcum_5", "a_goldcum_5_title", "a_goldcum_5_desc", BigInt.Create("1.000e38"), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
                       AchievementType.GoldCumulative));

        list.Add(new AchivementSimple("a_goldcum_6", "a_goldcum_6_title", "a_goldcum_6_desc", BigInt.Create("1.000e44"), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
                       AchievementType.GoldCumulative));

        list.Add(new AchivementSimple("a_goldcum_7", "a_goldcum_7_title", "a_goldcum_7_desc", BigInt.Create("1.000e50"), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
            AchievementType.GoldCumulative));

        list.Add(new AchivementSimple("a_goldcum_8", "a_goldcum_8_title", "a_goldcum_4_desc", BigInt.Create("1.000e56"), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
            AchievementType.GoldCumulative));

        list.Add(new AchivementSimple("a_goldcum_9", "a_goldcum_9_title", "a_goldcum_5_desc", BigInt.Create("1.000e62"), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
                   AchievementType.GoldCumulative));

        list.Add(new AchivementSimple("a_goldcum_10", "a_goldcum_6_title", "a_goldcum_6_desc", BigInt.Create("1.000e68"), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
                     AchievementType.GoldCumulative));

        list.Add(new AchivementSimple("a_goldcum_11", "a_goldcum_7_title", "a_goldcum_7_desc", BigInt.Create("1.000e74"), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
                      AchievementType.GoldCumulative));

        // The block id is ab_goldcum.
        return new AchivementBlock("ab_goldcum", list);
    }

    /// <summary>
    /// Six LevelUpsWeapon entries whose thresholds (100, 500, 2000, 5000, 20000, 50000) are passed
    /// to BigInt.Create as plain ints rather than strings.
    /// </summary>
    AchivementBlock GetHeroLvlUp()
    {
        List<AchivementSimple> list = new List<AchivementSimple>();

        // The Reward's second argument climbs 5, 10, 15, 25 and then stays at 25 for the last
        // three entries.
        list.Add(new AchivementSimple("a_herolvlup_0", "a_herolvlup_0_title",
            "a_herolvlup_0_desc", BigInt.Create(100), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.LevelUpsWeapon));

        list.Add(new AchivementSimple("a_herolvlup_1", "a_herolvlup_1_title",
            "a_herolvlup_1_desc", BigInt.Create(500), new Reward(BigInt.Create(0), BigInt.Create(10), 0, 0),
            AchievementType.LevelUpsWeapon));

        list.Add(new AchivementSimple("a_herolvlup_2", "a_herolvlup_2_title",
            "a_herolvlup_2_desc", BigInt.Create(2000), new Reward(BigInt.Create(0), BigInt.Create(15), 0, 0),
   AchievementType.LevelUpsWeapon));

        list.Add(new AchivementSimple("a_herolvlup_3", "a_herolvlup_3_title",
            "a_herolvlup_3_desc", BigInt.Create(5000), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
    AchievementType.LevelUpsWeapon));

        list.Add(new AchivementSimple("a_herolvlup_4", "a_herolvlup_4_title",
            "a_herolvlup_4_desc", BigInt.Create(20000), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
    AchievementType.LevelUpsWeapon));

        list.Add(new AchivementSimple("a_herolvlup_5", "a_herolvlup_5_title",
            "a_herolvlup_5_desc", BigInt.Create(50000), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
    AchievementType.LevelUpsWeapon));

        // The block id is ab_herolvlup.
        return new AchivementBlock("ab_herolvlup", list);
    }

    /// <summary>
    /// Four UpgradesWeapon entries; each threshold doubles the previous one, 25 → 50 → 100 → 200,
    /// while the reward argument follows 5, 10, 15, 25.
    /// </summary>
    AchivementBlock GetHeroUpgrades()
    {
        List<AchivementSimple> list = new List<AchivementSimple>();

        list.Add(new AchivementSimple("a_heroupgrade_0", "a_heroupgrade_0_title",
            "a_heroupgrade_0_desc", BigInt.Create(25), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
            AchievementType.UpgradesWeapon));

        list.Add(new AchivementSimple("a_heroupgrade_1", "a_heroupgrade_1_title",
            "a_heroupgrade_1_desc", BigInt.Create(50), new Reward(BigInt.Create(0), BigInt.Create(10), 0, 0),
            AchievementType.UpgradesWeapon));

        list.Add(new AchivementSimple("a_heroupgrade_2", "a_heroupgrade_2_title",
            "a_heroupgrade_2_desc", BigInt.Create(100), new Reward(BigInt.Create(0), BigInt.Create(15), 0, 0),
            AchievementType.UpgradesWeapon));

        list.Add(new AchivementSimple("a_heroupgrade_3", "a_heroupgrade_3_title",
            "a_heroupgrade_3_desc", BigInt.Create(200), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
    AchievementType.UpgradesWeapon));

        // The block id ab_heroupgr is not derived from the entry ids; each string is written out
        // separately.
        return new AchivementBlock("ab_heroupgr", list);
    }

    /// <summary>
    /// Ten DpsReach entries from 1.000e7 to 1.000e55, all with reward argument 5. From 1.000e31
    /// onward, the exponent rises by a steady 6 per entry, e.g. 1e31 → 1e37 → 1e43.
    /// </summary>
    AchivementBlock GetDpsReach()
    {
        List<AchivementSimple> list = new List<AchivementSimple>();

        // String thresholds go through the string overload of BigInt.Create. Values such as
        // 1.000e55 lie far beyond the range of int or long (about 9.2e18), so of the two overloads
        // used here, only the string form can express them.
        list.Add(new AchivementSimple("a_dpsreach_0", "a_dpsreach_0_title",
             "a_dpsreach_0_desc", BigInt.Create("1.000e7"), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
            AchievementType.DpsReach));

        list.Add(new AchivementSimple("a_dpsreach_1", "a_dpsreach_1_title",
            "a_dpsreach_1_desc", BigInt.Create("1.000e11"), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.DpsReach));

        list.Add(new AchivementSimple("a_dpsreach_2", "a_dpsreach_2_title",
            "a_dpsreach_2_desc", BigInt.Create("1.000e16"), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.DpsReach));

        list.Add(new AchivementSimple("a_dpsreach_3", "a_dpsreach_3_title",
            "a_dpsreach_3_desc", BigInt.Create("1.000e21"), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.DpsReach));

        list.Add(new AchivementSimple("a_dpsreach_4", "a_dpsreach_4_title",
            "a_dpsreach_4_desc", BigInt.Create("1.000e27"), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.DpsReach));

        list.Add(new AchivementSimple("a_dpsreach_5", "a_dpsreach_5_title",
            "a_dpsreach_5_desc", BigInt.Create("1.000e31"), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.DpsReach));

        list.Add(new AchivementSimple("a_dpsreach_6", "a_dpsreach_6_title",
            "a_dpsreach_6_desc", BigInt.Create("1.000e37"), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.DpsReach));

        list.Add(new AchivementSimple("a_dpsreach_7", "a_dpsreach_7_title",
            "a_dpsreach_7_desc", BigInt.Create("1.000e43"), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.DpsReach));

        list.Add(new AchivementSimple("a_dpsreach_8", "a_dpsreach_8_title",
            "a_dpsreach_8_desc", BigInt.Create("1.000e49"), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.DpsReach));

        list.Add(new AchivementSimple("a_dpsreach_9", "a_dpsreach_9_title",
            "a_dpsreach_9_desc", BigInt.Create("1.000e55"), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.DpsReach));

        // The block id is ab_dpsreach.
        return new AchivementBlock("ab_dpsreach", list);
    }

    /// <summary>
    /// Four ClicksInOneSecond entries with thresholds 12, 14, 25 and 35, all with reward argument
    /// 5.
    /// </summary>
    AchivementBlock GetClicksPerSec()
    {
        List<AchivementSimple> list = new List<AchivementSimple>();

        list.Add(new AchivementSimple("a_clickspersec_0",
            "a_clickspersec_0_title",
            "a_clickspersec_0_desc", BigInt.Create(12), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.ClicksInOneSecond));

        list.Add(new AchivementSimple("a_clickspersec_1",
            "a_clickspersec_1_title",
            "a_clickspersec_1_desc", BigInt.Create(14), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.ClicksInOneSecond));

        list.Add(new AchivementSimple("a_clickspersec_2",
            "a_clickspersec_2_title",
            "a_clickspersec_2_desc", BigInt.Create(25), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.ClicksInOneSecond));

        list.Add(new AchivementSimple("a_clickspersec_3",
            "a_clickspersec_3_title",
            "a_clickspersec_3_desc", BigInt.Create(35), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.ClicksInOneSecond));

        // The block id is ab_clickspersec.
        return new AchivementBlock("ab_clickspersec", list);
    }

    /// <summary>
    /// Five ClicksCumulative entries with thresholds 1000, 10000, 50000, 100000 and 250000, all
    /// with reward argument 5.
    /// </summary>
    AchivementBlock GetTotolClicks()
    {
        List<AchivementSimple> list = new List<AchivementSimple>();

        list.Add(new AchivementSimple("a_clicktotoal_0", "a_clicktotoal_0_title",
            "a_clicktotoal_0_desc", BigInt.Create(1000), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.ClicksCumulative));

        list.Add(new AchivementSimple("a_clicktotoal_1", "a_clicktotoal_1_title",
            "a_clicktotoal_1_desc", BigInt.Create(10000), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.ClicksCumulative));

        list.Add(new AchivementSimple("a_clicktotoal_2", "a_clicktotoal_2_title",
            "a_clicktotoal_2_desc", BigInt.Create(50000), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.ClicksCumulative));

        list.Add(new AchivementSimple("a_clicktotoal_3", "a_clicktotoal_3_title",
            "a_clicktotoal_3_desc", BigInt.Create(100000), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.ClicksCumulative));

        list.Add(new AchivementSimple("a_clicktotoal_4", "a_clicktotoal_4_title",
            "a_clicktotoal_4_desc", BigInt.Create(250000), new Reward(BigInt.Create(0), BigInt.Create(5), 0, 0),
                AchievementType.ClicksCumulative));

        // The block id is ab_clicktotoal.
        return new AchivementBlock("ab_clicktotoal", list);
    }

    /// <summary>
    /// Seven BeatZone entries at 10, 25, 50 and 100, then every 20 up to 160, each with reward
    /// argument 25.
    /// </summary>
    AchivementBlock GetBeatZone()
    {
        List<AchivementSimple> list = new List<AchivementSimple>();

        list.Add(new AchivementSimple("a_zone_0", "a_zone_0_title",
            "a_zone_0_desc", BigInt.Create(10), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
                AchievementType.BeatZone));

        list.Add(new AchivementSimple("a_zone_1", "a_zone_1_title",
            "a_zone_1_desc", BigInt.Create(25), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
                AchievementType.BeatZone));

        list.Add(new AchivementSimple("a_zone_2", "a_zone_2_title",
            "a_zone_2_desc", BigInt.Create(50), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
                AchievementType.BeatZone));

        list.Add(new AchivementSimple("a_zone_3", "a_zone_3_title",
            "a_zone_3_desc", BigInt.Create(100), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
                AchievementType.BeatZone));

        list.Add(new AchivementSimple("a_zone_4", "a_zone_4_title",
            "a_zone_4_desc", BigInt.Create(120), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
                AchievementType.BeatZone));

        list.Add(new AchivementSimple("a_zone_5", "a_zone_5_title",
            "a_zone_5_desc", BigInt.Create(140), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
                AchievementType.BeatZone));

        list.Add(new AchivementSimple("a_zone_6", "a_zone_6_title",
            "a_zone_6_desc", BigInt.Create(160), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
                AchievementType.BeatZone));

        // The block id is ab_zone.
        return new AchivementBlock("ab_zone", list);
    }

    /// <summary>
    /// Four BossKills entries, each threshold ten times the last (100 to 100000), all with reward
    /// argument 25.
    /// </summary>
    AchivementBlock GetBossKills()
    {
        List<AchivementSimple> list = new List<AchivementSimple>();

        list.Add(new AchivementSimple("a_booskils_0", "a_booskils_0_title",
            "a_booskils_0_desc", BigInt.Create(100), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
                AchievementType.BossKills));

        list.Add(new AchivementSimple("a_booskils_1", "a_booskils_1_title",
            "a_booskils_1_desc", BigInt.Create(1000), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
                AchievementType.BossKills));

        list.Add(new AchivementSimple("a_booskils_2", "a_booskils_2_title",
            "a_booskils_2_desc", BigInt.Create(10000), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
                AchievementType.BossKills));

        list.Add(new AchivementSimple("a_booskils_3", "a_booskils_3_title",
            "a_booskils_3_desc", BigInt.Create(100000), new Reward(BigInt.Create(0), BigInt.Create(25), 0, 0),
                AchievementType.BossKills));

        // The block id is ab_booskils; this is the last block GetStuff adds.
        return new AchivementBlock("ab_booskils", list);
    }
}
