// The rules the jobs rest on, checked on the main scene loaded in this process (as the Player loads it).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class SceneFixture
{
    public SceneFixture()
    {
        // These variables are set before BeginLoad so that the scene build reads them: saves go to
        // the folder Game.NewDataFolder returns, and usage reports go to a loopback address rather
        // than a remote host.
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Game.NewDataFolder());
        Environment.SetEnvironmentVariable("USAGE_URL", "http://127.0.0.1:9/");
        // Sets the process locale, because later checks compare parsed numbers and comma-grouped
        // text against fixed strings.
        Environment.SetEnvironmentVariable("LC_ALL", "en_US.UTF-8");
        // The scene is built between BeginLoad and EndLoad, then one 1/60 s frame runs before
        // AfterFirstFrame, matching the Player's start order.
        EngineLoop.BeginLoad();
        MainScene.Build();
        EngineLoop.EndLoad();
        EngineLoop.Frame(1f / 60);
        MainScene.AfterFirstFrame();
    }
}

/// <summary>
/// xUnit builds SceneFixture once for this class and runs its tests one at a time, so every test
/// shares one loaded scene and one User whose state carries over.
/// </summary>
public class RuleTests : IClassFixture<SceneFixture>
{
    /// <summary>
    /// Every test sees the same singleton, so balances, levels and bonuses changed in one test
    /// remain for the next.
    /// </summary>
    static User user { get { return User.instance; } }

    static void Frames(float seconds)
    {
        // The frame count is seconds × 60, truncated to an int, so Frames(31) steps 1860 frames
        // and Frames(0.1f) steps 6.
        for (int i = 0; i < (int)(seconds * 60); i++) EngineLoop.Frame(1f / 60);
    }

    static void Rich()
    {
        // Adds rather than sets, so balances only grow across tests: 1e30 money and 100000 gems,
        // enough for any purchase below.
        user.Money.Add(BigInt.Create("1.000e30"));
        user.Gems.Add(BigInt.Create(100000));
    }

    static string PopUpText()
    {
        // GetComponentsInChildren without includeInactive returns only active TextPic components,
        // and Last picks the final one named "Message". Last throws if no pop-up message is
        // showing.
        return GameObject.Find("Canvas/PopUps").GetComponentsInChildren<UnityEngine.UI.Extensions.TextPic>().Last(t => t.name == "Message").text;
    }

    [Fact]
    public void WeaponCostGrowsFromItsBaseAndPowerByItsBase()
    {
        Rich();
        ModelWeaponUnitHero hero = user.heroes[4];
        hero.Purchase();
        hero.Purchase();
        // 20000 at level 2: 20000 -> 21000 -> 22050 (a twentieth of the running cost each step).
        Assert.Equal(BigInt.Create(22050), hero.Cost);
        // Power rises by its base of 976 for each level, so two purchases give 1952.
        Assert.Equal(BigInt.Create(976 * 2), hero.Power);
        // While the cost is 20 or less each step adds 1: the tap weapon costs 10, 11, 12, then 13.
        ModelWeaponUnitClick tap = user.clicks[0];
        for (int i = 0; i < 3; i++) tap.Purchase();
        Assert.Equal(BigInt.Create(13), tap.Cost);
        Assert.Equal(BigInt.Create(9), tap.Power);
        // Tap damage is the tap weapon's power plus DoubleDPCAmount, so subtracting the reward
        // share leaves the weapon's 9.
        Assert.Equal(BigInt.Create(9), user.Dpc - user.DoubleDPCAmount);
    }

    [Fact]
    public void RewardPaysMoneyScaledWithTheFoundBonusAndRaisesPowerByPercent()
    {
        BigInteger before = user.Money.Amount;
        user.MagicDoubleMoneyScale = 2;
        user.IncreseAllGoldFoundPersent = 10;
        new Reward(BigInt.Create(250)).Payout();
        // The scale and bonus are reset before the assert so that later tests on the shared user
        // are not affected.
        user.MagicDoubleMoneyScale = 1;
        user.IncreseAllGoldFoundPersent = 0;
        // The doubling applies to the 250 and the 10% is taken of the unscaled 250: 500 + 25 =
        // 525, not 550.
        Assert.Equal(before + 525, user.Money.Amount);

        ModelWeaponUnitHero hero = user.heroes[6];
        hero.Power = BigInt.Create(5);
        new Reward(hero, 10).Payout();
        // A 10% gain on a power of 5 adds nothing, so the power stays 5.
        Assert.Equal(BigInt.Create(5), hero.Power);
        // Above 100 the percent is taken of the whole power, and the weapon is saved with it.
        hero.Power = BigInt.Create(357);
        new Reward(hero, 100).Payout();
        Assert.Equal(BigInt.Create(714), hero.Power);
        // The saved JSON holds the power as the quoted string "714".
        Assert.Contains("\"714\"", DataPrefs.LoadJson(hero.id));
        hero.Power = BigInt.Create(0);
        new Reward(hero, 50).Payout();
        Assert.Equal(BigInt.Create(0), hero.Power);

        // A share of damage per second is added to tap damage: 30% of it, and 150% too.
        Rich();
        // Buying a hero makes Dps nonzero; otherwise the shares below would add 0 and prove
        // nothing.
        user.heroes[5].Purchase();
        BigInteger dpc = user.DoubleDPCAmount;
        new Reward(30f).Payout();
        Assert.Equal(dpc + user.Dps * 3 / 10, user.DoubleDPCAmount);
        new Reward(150f).Payout();
        // Shares accumulate: 30% then 150% adds Dps×3/10 plus Dps×3/2 on top of the starting
        // amount.
        Assert.Equal(dpc + user.Dps * 3 / 10 + user.Dps * 3 / 2, user.DoubleDPCAmount);

        new Reward(25d).Payout();
        Assert.Equal(25, user.IncreseAllGoldFoundPersent);
        user.IncreseAllGoldFoundPersent = 0;

        ModelMagic powersurge = MagicList.instance.magics.First(m => m.magicType == MagicType.Powersurge);
        Assert.Equal(ModelMagic.States.Locked, powersurge.CurrentState);
        new Reward(MagicType.Powersurge).Payout();
        // A spell reward turns a Locked spell into Wait, ready to cast.
        Assert.Equal(ModelMagic.States.Wait, powersurge.CurrentState);
    }

    [Fact]
    public void SkillPurchaseRefusesLowLevelThenMoneyThenASecondBuy()
    {
        ModelWeaponUnitHero hero = user.heroes[2];
        ModelSkill skill = hero.Skills[0];
        string refusals = string.Empty;
        // Each refusal event appends a word, so the final string records both which refusals fired
        // and their order.
        skill.OnLowLevel += () => refusals += "level ";
        skill.OnNotEnoughMoney += () => refusals += "money ";
        skill.OnAlreadyBought += () => refusals += "bought ";
        Rich();
        // The hero starts below LevelToActive, so this first attempt is refused for level.
        skill.Purchase();
        while (hero.Lvl < skill.LevelToActive) hero.Purchase();
        // Spending the whole balance makes the next attempt fail for money alone, since the level
        // is now met.
        user.Money.Spend(user.Money.Amount);
        skill.Purchase();
        Rich();
        BigInteger power = hero.Power;
        skill.Purchase();
        // The second purchase after a successful one raises OnAlreadyBought.
        skill.Purchase();
        Assert.Equal("level money bought ", refusals);
        Assert.True(skill.IsBought);
        // A bought skill doubles the hero's power as captured just before the purchase.
        Assert.Equal(power * 2, hero.Power);
        // Prices grow from the weapon's cost by 1.05 a level, and the sixth skill opens at 125.
        Assert.Equal(BigInt.Create(16), user.clicks[0].Skills[0].Price);
        Assert.Equal(125, user.heroes[14].Skills[5].LevelToActive);
        // Closing the panel leaves no slot listening to its skill.
        SkilWiev.instance.ShowSkillWiew(hero);
        SkilWiev.instance.closeButton.onClick.Invoke();
        // The update fires after the panel has closed; there is no assert, so the check is that
        // this call does not throw.
        skill.OnValueUpdate();
    }

    [Fact]
    public void MagicUnlocksRunsChargesAndBuysACharge()
    {
        Rich();
        ModelMagic storm = MagicList.instance.magics.First(m => m.magicType == MagicType.Clickstorm);
        storm.controller.Run();
        // Running a locked spell only shows the unlock prompt with its gem price of 450, and the
        // state stays Locked.
        Assert.Equal("Unlock this spell for 450kartinka=0?\nTap Storm", PopUpText());
        Assert.Equal(ModelMagic.States.Locked, storm.CurrentState);
        BigInteger gems = user.Gems.Amount;
        storm.controller.OnBuyUnlock();
        Assert.Equal(gems - 450, user.Gems.Amount);
        storm.controller.Run();
        Assert.Equal(ModelMagic.States.Run, storm.CurrentState);
        Assert.Equal(10, user.AutoClickersAmountMagic);
        // 1860 frames cover 31 seconds, enough for the run to end and the spell to enter Charge.
        Frames(31);
        Assert.Equal(ModelMagic.States.Charge, storm.CurrentState);
        Assert.Equal(0, user.AutoClickersAmountMagic);
        // Another spell cast since then does not take the charge that is bought for this one.
        MagicList.instance.magics.First(m => m.magicType == MagicType.DoubleMoney).controller.Run();
        storm.controller.Run();
        Assert.Contains("350", PopUpText());
        storm.controller.OnBuyCharge();
        // The state change to Wait happens over the following frames, not inside OnBuyCharge.
        Frames(0.1f);
        Assert.Equal(ModelMagic.States.Wait, storm.CurrentState);
        // Power Surge doubles damage per second while it runs.
        user.heroes[1].Purchase();
        BigInteger dps = user.Dps;
        ModelMagic surge = MagicList.instance.magics.First(m => m.magicType == MagicType.Powersurge);
        surge.Run();
        Assert.Equal(dps * 2, user.Dps);
        surge.EndRun();
        Assert.Equal(dps, user.Dps);
        // It ends, and its defaults start, at 1 even while Energize waits for the next spell.
        surge.Run();
        MagicList.instance.magics.First(m => m.magicType == MagicType.Energize).Run();
        surge.EndRun();
        Assert.Equal(dps, user.Dps);
        surge.SetDefaults();
        Assert.Equal(dps, user.Dps);
        // Reload cast before any other spell has nothing to recharge.
        ModelMagic.priveusMagic = null;
        MagicList.instance.magics.First(m => m.magicType == MagicType.Reload).Run();
    }

    [Fact]
    public void GemShopRefusesWithoutGemsAndAppliesWithThem()
    {
        user.Gems.Spend(user.Gems.Amount);
        int clickers = user.AutoClickersAmount;
        ShopItemModel item = new ShopItemModel("test_auto_clicker", BigInt.Create(1000), RubyPurchase.AutoClicker, "t", "d");
        item.Purchase();
        Assert.Equal(clickers, user.AutoClickersAmount);
        // The refusal shows the localized not-enough-money text, with its kartinka=1 marker
        // replaced by kartinka=0.
        Assert.Equal(I2.Loc.ScriptLocalization.Get("r/skill_error_not_enouth_money").Replace("kartinka=1", "kartinka=0"), PopUpText());
        user.Gems.Add(BigInt.Create(1000));
        item.Purchase();
        Assert.Equal(clickers + 1, user.AutoClickersAmount);
        // A price of 1000 against exactly 1000 gems leaves 0.
        Assert.Equal(BigInt.Create(0), user.Gems.Amount);
        // Double tap damage applies at once.
        BigInteger dpc = user.Dpc;
        user.Gems.Add(BigInt.Create(500));
        new ShopItemModel("test_double_dpc", BigInt.Create(500), RubyPurchase.DoubleDPC, "t", "d").Purchase();
        Assert.Equal(dpc * 2, user.Dpc);
        // Each Double Hero Damage doubles the damage per second as it stands.
        user.heroes[1].Purchase();
        BigInteger dps = user.Dps;
        ShopItemModel doubleDps = new ShopItemModel("test_double_dps", BigInt.Create(500), RubyPurchase.DoubleDPS, "t", "d");
        user.Gems.Add(BigInt.Create(1000));
        doubleDps.Purchase();
        Assert.Equal(dps * 2, user.Dps);
        doubleDps.Purchase();
        // The doublings compound, so two purchases give ×4 rather than ×3.
        Assert.Equal(dps * 4, user.Dps);
    }

    [Fact]
    public void AchievementIsDoneAtItsAmountAndPaysItsGemsOnce()
    {
        // The target is one level-up above the current total, and the reward pays 7 gems.
        AchivementSimple ach = new AchivementSimple("test_levelups", "t", "d", BigInt.Create(user.TotalLevelUps + 1), new Reward(BigInt.Create(0), BigInt.Create(7), 0, 0), AchievementType.LevelUpsWeapon);
        ach.Check();
        Assert.False(ach.isDone);
        user.TotalLevelUps++;
        ach.Check();
        Assert.True(ach.isDone);
        BigInteger gems = user.Gems.Amount;
        ach.PayReward();
        Assert.Equal(gems + 7, user.Gems.Amount);
        Assert.True(ach.rewardRecived);
        // The achievements scroll holds one item for each achievement block.
        Assert.Equal(user.achivementBlocks.Count, AchivementsWiev.instance.dynamicScroll.noOfItems);
        // GetPersnet returns the part over the whole as a fraction: 250/1000 = 0.25.
        Assert.Equal(0.25f, BigInt.GetPersnet(BigInt.Create(1000), BigInt.Create(250)));
        // Compared to 5 decimal places because the float result of large values may not be exact.
        Assert.Equal(0.1f, BigInt.GetPersnet(BigInt.Create("100000000"), BigInt.Create("10000000")), 5);
    }

    [Fact]
    public void ZoneIsPassedOnTheKillAfterItsAmount()
    {
        Func<int, bool, ModelZone> build = (lvl, boss) => new ModelZone("test", lvl, BigInt.Create(10), new Reward(BigInt.Create(1)), boss, ZonesList.instance.testList, ModelZone.Locations.Forest);
        ModelZone zone = build(400, false);
        // Killing exactly monstorsAmount monsters is not enough; the zone passes on the next kill.
        for (int i = 0; i < zone.monstorsAmount; i++) zone.PassNextMonstor();
        Assert.False(zone.zoneIsPassed);
        zone.PassNextMonstor();
        Assert.True(zone.zoneIsPassed);
        // The progress is saved, so the zone built again at the next start is still passed.
        Assert.True(build(400, false).zoneIsPassed);
        // A boss zone holds a single monster.
        Assert.Equal(1, build(405, true).monstorsAmount);
    }

    [Fact]
    public void NumbersConvertFromENotationAndGroupWithCommas()
    {
        // The mantissa is shifted by the exponent: 1.13 × 10^4 gives 11300. Lowercase e, an
        // optional plus sign, trailing zeros and plain integers are all accepted.
        Assert.Equal("11300", CSVParser.EStringToBigIntergerString("1.13E+04"));
        Assert.Equal("500000", CSVParser.EStringToBigIntergerString("5.000e5"));
        Assert.Equal("400000", CSVParser.EStringToBigIntergerString("4.00e+05"));
        Assert.Equal("50", CSVParser.EStringToBigIntergerString("50"));
        // 10^74 is far beyond the range of long, yet it parses and prints exactly.
        Assert.Equal("1" + new string('0', 74), BigInt.Create("1.000e74").ToString());
        Assert.Equal("1,234,567", BigInt.AddCommas("1234567"));
        Assert.Equal("123,456", BigInt.Create(123456).ToStringWithCommas());
        // Values below 1000 get no comma.
        Assert.Equal("12", BigInt.Create(12).ToStringWithCommas());
    }

    [Fact]
    public void ModelSavesAndLoadsAsJson()
    {
        ModelMoney money = new ModelMoney("test_money");
        // The money earned in all is counted before the save that Add makes.
        money.Spend(BigInt.Create(890));
        money.Add(BigInt.Create("12345678901234567890"));
        // A second model with the same key loads what Add saved.
        ModelMoney loaded = new ModelMoney("test_money");
        // The loaded amount is the added sum less the 890 spent (…890 − 890 = …000), while
        // sumAmount counts only what was added.
        Assert.Equal(BigInt.Create("12345678901234567000"), loaded.Amount);
        Assert.Equal(BigInt.Create("12345678901234567890"), loaded.sumAmount);
    }

    [Fact]
    public void APurchaseAnswersUnpaidUntilTheStoreCompletesIt()
    {
        BigInteger gems = user.Gems.Amount;
        Purchaser.instance.BuyProductID("550_rubies");
        // Asking to buy credits nothing; only the store's ProcessPurchase callback pays the 550
        // gems.
        Assert.Equal(gems, user.Gems.Amount);
        Product product = Purchaser.instance.GetProducts().First(p => p.definition.id == "550_rubies");
        Purchaser.instance.ProcessPurchase(new PurchaseEventArgs(product));
        Assert.Equal(gems + 550, user.Gems.Amount);
    }
}
