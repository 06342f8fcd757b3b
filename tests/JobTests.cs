// One short test for each job of the game, driven through the Player with typed commands.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

/// <summary>
/// Each test launches the Player as its own process through Game.Play and checks only its printed
/// output and saved files. Game.After cuts out what one command printed, so the nth screen dump is
/// After(output, "screen", n), and Game.Shown reads one path's text from such a dump. A run given
/// no data folder gets a fresh one, so tests share no saved state unless they pass the same folder.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Commands are joined with ';', which Game.Play turns into one line per command before it
    /// appends quit.
    /// </summary>
    const string Heroes = "click Canvas/BottomButtons/HeroesButton";
    /// <summary>
    /// Hero slot clones on the heroes panel; tests append an index such as [0] or [1] to address
    /// one slot in the screen dump.
    /// </summary>
    const string Slot = "Canvas/HeroesPanel/Scroll/Content/HeroSlot(Clone)";

    /// <summary>
    /// Scans the whole output, so a failure anywhere in the run counts, even in a command that no
    /// later assertion reads.
    /// </summary>
    static void NoException(string output)
    {
        Assert.DoesNotContain("Exception", output);
        Assert.DoesNotContain("Command failed", output);
    }

    [Fact]
    public void StartBuildsTheGameAndSavesEveryFiveSeconds()
    {
        string data = Game.NewDataFolder();
        // The folder is made here rather than inside Game.Play so the saved models can be read
        // after the run; the final 6-second wait runs past the five-second save the test is named
        // for, before quit.
        string output = Game.Play("screen;menu DataPrefs Add Money;click Canvas/itemMenu_GPC/Scroll/ClickRow/BuyButton;wait 6", data);
        string screen = Game.After(output, "screen");
        NoException(output);
        // The first screen is dumped before Add Money, so it shows the starting money 0, the first
        // monster's 10 HP, zone 1 and the home camera's field of view of 84.4, which the panel
        // test expects again once every panel is closed.
        Assert.Equal("\"0\"", Game.Shown(screen, "Canvas/TopBar/Money"));
        Assert.Equal("\"10 HP\"", Game.Shown(screen, "Canvas/HealthHome/MonsterHealth/MonsterHP"));
        Assert.Contains("Canvas/Levels/ZoneInfo \"Forest Level 1\"", screen);
        Assert.EndsWith("fov 84.4]", Game.Shown(screen, "Main Camera"));
        Assert.Equal(1, Game.Model(data, "magic_doublemoney").GetProperty("currentState").GetInt32());
        Assert.False(Game.Model(data, "a_gold_0").GetProperty("isDone").GetBoolean());
        // The tap weapon bought to level 1 sets the damage per tap to 3; the periodic save writes it.
        Assert.Equal("3", Game.Model(data, "UserData").GetProperty("dpc").GetProperty("value").GetString());
    }

    [Fact]
    public void TapsKillTheMonsterAndPayGold()
    {
        // Twelve taps, then two screens taken 1.5 seconds apart.
        string output = Game.Play("tap 12;screen;wait 1.5;screen");
        NoException(output);
        string screen = Game.After(output, "screen");
        // One gold is paid and the damage texts read -1, so each tap deals 1 and ten of the twelve
        // taps finish the 10 HP monster.
        Assert.Equal("\"1\"", Game.Shown(screen, "Canvas/TopBar/Money"));
        Assert.Contains("\"-1\"", screen);
        Assert.Contains("Sound: monster_die", Game.After(output, "tap 12"));
        // The zone test shows 4/10 after three kills, so 2/10 here counts one kill, read once the
        // 1.5-second wait has passed.
        Assert.Equal("\"2/10\"", Game.Shown(Game.After(output, "screen", 2), "Canvas/Levels/MonsterCount"));
    }

    [Fact]
    public void HeroesDealDamagePerSecondWithASmoothedBar()
    {
        // The heroes panel is hidden again so the health block is read under HealthHome; the panel
        // test shows the block moving into whichever panel is open.
        string output = Game.Play("menu DataPrefs Add Money;" + Heroes + ";click " + Slot + "[1]/LvlUpButton;click Canvas/HeroesPanel/HideButton;wait 0.5;wait 0.5;screen;wait 0.4;screen");
        NoException(output);
        string first = Game.After(output, "screen"), second = Game.After(output, "screen", 2);
        // Both screens must read 5 HP, the 10 HP monster less the auto force of 5 that the
        // level-up test shows after this hero's first level, while the bar text must differ
        // between the two screens, taken 0.4 seconds apart.
        Assert.Equal("\"5 HP\"", Game.Shown(first, "Canvas/HealthHome/MonsterHealth/MonsterHP"));
        Assert.Equal("\"5 HP\"", Game.Shown(second, "Canvas/HealthHome/MonsterHealth/MonsterHP"));
        Assert.NotEqual(Game.Shown(first, "Canvas/HealthHome/MonsterHealth/HealthBar"), Game.Shown(second, "Canvas/HealthHome/MonsterHealth/HealthBar"));
    }

    [Fact]
    public void WeaponAndHeroesLevelUpOrShowNotEnoughCoins()
    {
        // The first level-up of slot [1] comes before any money; after Add Money both slots are
        // leveled once.
        string output = Game.Play(Heroes + ";click " + Slot + "[1]/LvlUpButton;screen;menu DataPrefs Add Money;click " + Slot + "[0]/LvlUpButton;click " + Slot + "[1]/LvlUpButton;screen");
        NoException(output);
        // The refused click logs the missing money with the hero's title key and leaves a
        // notification on the next screen.
        Assert.Contains("not enough money for red_slime_title", Game.After(output, "click " + Slot + "[1]/LvlUpButton"));
        Assert.Contains("Canvas/PopUps/newNotification[1]/Message \"Not enough coins!\"", Game.After(output, "screen"));
        string screen = Game.After(output, "screen", 2);
        Assert.Equal("\"LVL 1\"", Game.Shown(screen, Slot + "[0]/Lvl"));
        Assert.Equal("\"LVL 1\"", Game.Shown(screen, Slot + "[1]/Lvl"));
        // In the restart test, one gold from the taps plus Add Money less slot [1]'s level leaves
        // 49,951, so the 49,940 here means slot [0]'s first level costs 10.
        Assert.Equal("\"49,940\"", Game.Shown(screen, "Canvas/TopBar/Money"));
        // Slot [0] is the tap weapon (its skill raises tap damage in the skills test), so this
        // auto force of 5 comes from slot [1].
        Assert.Equal("\"5\"", Game.Shown(screen, "Canvas/TopBar/AutoForce"));
    }

    [Fact]
    public void ProgressSurvivesARestart()
    {
        string data = Game.NewDataFolder();
        // The first run ends with quit, which writes the prefs; the second run reuses the same
        // folder and starts from them.
        Game.Play("tap 12;menu DataPrefs Add Money;" + Heroes + ";click " + Slot + "[1]/LvlUpButton", data);
        string output = Game.Play(Heroes + ";screen", data);
        string screen = Game.After(output, "screen");
        // Money and level match what the first run ended with, the one gold from its twelve taps
        // included, so both were saved and loaded back.
        Assert.Equal("\"49,951\"", Game.Shown(screen, "Canvas/TopBar/Money"));
        Assert.Equal("\"LVL 1\"", Game.Shown(screen, Slot + "[1]/Lvl"));
    }

    [Fact]
    public void InstallRecordReachesTheUsageBackendAndItsIdIsKept()
    {
        int port = FreePort();
        string records = Path.Combine(Game.NewDataFolder(), "records.json");
        // The server gets the free port and a records file in a new folder, so it starts with an
        // empty list.
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "UsageServer.dll") + " " + port + " " + records) { RedirectStandardOutput = true };
        using (Process server = Process.Start(start))
        {
            try
            {
                // The server prints its first line only after its listener has started, so reading
                // that line waits until requests can be served.
                server.StandardOutput.ReadLine();
                string data = Game.NewDataFolder();
                string url = "http://127.0.0.1:" + port + "/api/instal";
                // Both runs share one data folder. The first posts a new install and saves the id
                // it gets back; the second must send that id, so the server finds the stored
                // record instead of adding another.
                Game.Play("wait 1", data, usageUrl: url);
                Game.Play("wait 1", data, usageUrl: url);
                // The server gives 1 to its first record only when the posted id is negative (an
                // empty list yields 1), and the records file must hold exactly one entry.
                Assert.Equal(1, Game.Saved(data, "serverId").GetInt32());
                Assert.Single(System.Text.Json.JsonDocument.Parse(File.ReadAllText(records)).RootElement.EnumerateArray());
            }
            finally { server.Kill(); }
        }
        // The server has been killed, so nothing listens on the port; the post made during the run
        // fails with a refused connection, and the Player prints that error.
        string offline = Game.Play("wait 1", usageUrl: "http://127.0.0.1:" + port + "/");
        Assert.Contains("Connection refused", offline);
    }

    /// <summary>
    /// Binding port 0 lets the system pick an unused loopback port, which is read from the endpoint
    /// before the listener is released for the server.
    /// </summary>
    static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    [Fact]
    public void CarChooserMovesBetweenCarsAndDriftLoadsTheChosenLevel()
    {
        string data = Game.NewDataFolder();
        // Runs the cars scene. Next is missing from the first screen and present after 11 seconds.
        // Each later car change is followed by a 7-second wait before the camera is read, and
        // Drift is pressed with the car from the last change still chosen, which is saved as
        // CurrentCar 1.
        string output = Game.Play("screen;wait 11;screen;click Canvas/Buttons/Previous;wait 7;screen;click Canvas/Buttons/Next;wait 7;click Canvas/Buttons/Next;wait 7;screen;click Canvas/Buttons/Drift;wait 6", data, "cars");
        NoException(output);
        Assert.DoesNotContain("Canvas/Buttons/Next", Game.After(output, "screen"));
        Assert.Contains("Canvas/Buttons/Next [button]", Game.After(output, "screen", 2));
        Assert.Contains("Main Camera [camera at (40.0, 3.0, -8.0)", Game.After(output, "screen", 3));
        Assert.Contains("Main Camera [camera at (20.0, 3.0, -8.0)", Game.After(output, "screen", 4));
        Assert.Contains("Application.LoadLevel: 2scene", output);
        Assert.Equal(1, Game.Saved(data, "CurrentCar").GetInt32());
    }

    [Fact]
    public void LegacyRowsShowAndBuyAndTheLinkIsLogged()
    {
        // Add Money is followed by one purchase from the legacy click row and one from the legacy
        // hero row, then an href command on Canvas/LinkText with the link name shop.
        string output = Game.Play("menu DataPrefs Add Money;click Canvas/itemMenu_GPC/Scroll/ClickRow/BuyButton;click Canvas/itemMenu_GPS/Scroll/HeroRow/BuyButton;screen;href Canvas/LinkText shop");
        NoException(output);
        string screen = Game.After(output, "screen");
        // Under the default en_US language, the click row's info must contain the Russian word and
        // the hero row's info the English one; both rows are at level 1.
        Assert.Contains("Уровень: 1", Game.Shown(screen, "Canvas/itemMenu_GPC/Scroll/ClickRow/Info"));
        Assert.Contains("Level: 1", Game.Shown(screen, "Canvas/itemMenu_GPS/Scroll/HeroRow/Info"));
        // This is the same 49,940 that the heroes panel leaves after leveling slots [0] and [1]
        // once, so these two rows spend the same amount in all.
        Assert.Equal("\"Builds: 49940\"", Game.Shown(screen, "Canvas/itemMenu_GPC/Scroll/ClickRow/Gold"));
        Assert.Contains("Click on the shop", Game.After(output, "href Canvas/LinkText shop"));
    }

    /// <summary>
    /// One purchase sets the damage per tap to 3 (first test), and four of them give the 12 that
    /// the zone and auto progress tests use.
    /// </summary>
    const string BuyTap = "click Canvas/itemMenu_GPC/Scroll/ClickRow/BuyButton";
    const string Skills = "Canvas/SkillsPanel/Scroll/Content/SkillSlot(Clone)";

    /// <summary>
    /// Repeats one command n times joined by ';', e.g. Times(2, "tap;wait 1.1") gives "tap;wait
    /// 1.1;tap;wait 1.1".
    /// </summary>
    static string Times(int n, string command)
    {
        return string.Join(";", System.Linq.Enumerable.Repeat(command, n));
    }

    [Fact]
    public void ZonesCountKillsPassAndMoveOnAndBack()
    {
        // Tap damage 12 kills a zone-1 monster (10 HP) with one tap.
        string output = Game.Play("menu DataPrefs Add Money;" + Times(4, BuyTap) + ";" + Times(3, "tap;wait 1.1") + ";screen;click Canvas/Levels/Next;"
            + Times(8, "tap;wait 1.1") + ";screen;click Canvas/Levels/Next;screen;click Canvas/Levels/Previous;screen");
        NoException(output);
        // Three one-tap kills show 4/10, and the first Next click comes before the zone is passed,
        // so it is refused.
        Assert.Equal("\"4/10\"", Game.Shown(Game.After(output, "screen"), "Canvas/Levels/MonsterCount"));
        Assert.Contains("Cant open zone", Game.After(output, "click Canvas/Levels/Next"));
        // After 3 + 8 = 11 kills the zone counts as passed: the monster count is gone and the
        // second Next click is no longer refused.
        Assert.Null(Game.Shown(Game.After(output, "screen", 2), "Canvas/Levels/MonsterCount"));
        Assert.Equal("\"Forest Level 2\"", Game.Shown(Game.After(output, "screen", 3), "Canvas/Levels/ZoneInfo"));
        Assert.Equal("\"26 HP\"", Game.Shown(Game.After(output, "screen", 3), "Canvas/HealthHome/MonsterHealth/MonsterHP"));
        Assert.Equal("\"Forest Level 1\"", Game.Shown(Game.After(output, "screen", 4), "Canvas/Levels/ZoneInfo"));
    }

    [Fact]
    public void AutoProgressMovesToTheNextZoneByItself()
    {
        // With auto progress switched on, the eleven one-tap kills (tap damage 12 against 10 HP)
        // take the game into zone 2 without a Next click.
        string output = Game.Play("menu DataPrefs Add Money;" + Times(4, BuyTap) + ";click Canvas/TopBar/WalkOrRunButton;" + Times(11, "tap;wait 1.1") + ";screen;click Canvas/Levels/Previous;wait 1;screen");
        NoException(output);
        string screen = Game.After(output, "screen");
        Assert.Equal("\"Forest Level 2\"", Game.Shown(screen, "Canvas/Levels/ZoneInfo"));
        Assert.Contains("\"New zone!\"", output);
        // Previous turns auto progress off first, so the passed zone is not left again at once.
        Assert.Equal("\"Forest Level 1\"", Game.Shown(Game.After(output, "screen", 2), "Canvas/Levels/ZoneInfo"));
    }

    [Fact]
    public void BossZoneRunsA30SecondTimerThatRestartsTheBoss()
    {
        // A saved maxZone of 4 makes the run start in Forest Level 5, the boss zone, with the boss
        // timer at 30.0 on the first screen.
        string data = Game.Prepared("UserData", "{\"maxZone\":4}");
        string output = Game.Play("screen;tap 3;wait 29;screen;wait 1.5;screen", data);
        NoException(output);
        Assert.Equal("\"30.0\"", Game.Shown(Game.After(output, "screen"), "Canvas/BossTimer"));
        Assert.Equal("\"Forest Level 5\"", Game.Shown(Game.After(output, "screen"), "Canvas/Levels/ZoneInfo"));
        Assert.Equal("\"975 HP\"", Game.Shown(Game.After(output, "screen", 2), "Canvas/HealthHome/MonsterHealth/MonsterHP"));
        Assert.Contains("Sound: boss_time_out", Game.After(output, "wait 1.5"));
        string after = Game.After(output, "screen", 3);
        // Three 1-damage taps take the boss from 978 to 975 HP. The 29 + 1.5 seconds of waiting
        // pass the 30-second limit, so the boss is back at 978 and the restarted timer already
        // reads 29-something.
        Assert.Equal("\"978 HP\"", Game.Shown(after, "Canvas/HealthHome/MonsterHealth/MonsterHP"));
        Assert.StartsWith("\"29.", Game.Shown(after, "Canvas/BossTimer"));
    }

    [Fact]
    public void SkillsOpenRefuseAndBuyWithTheirReward()
    {
        string data = Game.NewDataFolder();
        // The first skill buy comes while slot [0] is at level 0, below the 10 that the refusal
        // names; ten BuyTap purchases then raise the weapon to level 10 before the second buy.
        string output = Game.Play("menu DataPrefs Add Money;" + Heroes + ";click " + Slot + "[0]/SkillsButton;click " + Skills + "[0]/BuyButton;screen;"
            + Yes + ";" + Times(10, BuyTap) + ";click " + Skills + "[0]/BuyButton;screen;tap", data);
        NoException(output);
        string refused = Game.After(output, "screen");
        // A refusal has one button, an OK on the left, which Yes presses to close it.
        Assert.Contains("Canvas/PopUps/newPopUpushka/Message \"Hero level is too low: 0<10\"", refused);
        Assert.Contains("newPopUpushka/Buttons/LeftButton/Label \"OK\"", refused);
        Assert.DoesNotContain("RightButton", refused);
        string bought = Game.After(output, "screen", 2);
        // The bought skill shows tap damage 60, the next tap logs that damage, and the saved
        // weapon model holds the same 60 as a string.
        Assert.Equal("\"Tap damage: 60\"", Game.Shown(bought, "Canvas/SkillsPanel/HeroDamage"));
        Assert.Null(Game.Shown(bought, Skills + "[0]/BuyButton"));
        Assert.Contains("Demage click: 60", Game.After(output, "tap"));
        Assert.DoesNotContain("newPopUpushka", bought);
        Assert.Equal("60", Game.Model(data, "hero_dpc_first").GetProperty("power").GetProperty("value").GetString());
    }

    [Fact]
    public void TutorialArrowsGuideTheFirstLevelUpAndStayPassed()
    {
        string data = Game.NewDataFolder();
        // Four screens are taken: before Add Money, after it, with the heroes panel open, and
        // after the level-up; a wait of 0.1 comes between each change and its screen.
        string output = Game.Play("screen;menu DataPrefs Add Money;wait 0.1;screen;" + Heroes + ";wait 0.1;screen;click " + Slot + "[0]/LvlUpButton;wait 0.1;screen", data);
        NoException(output);
        Assert.DoesNotContain("Arrow(Clone)", Game.After(output, "screen"));
        Assert.Contains("Canvas/BottomButtons/HeroesButton/Arrow(Clone)/Label", Game.After(output, "screen", 2));
        Assert.Contains(Slot + "[0]/LvlUpButton/Arrow(Clone)/Label", Game.After(output, "screen", 3));
        Assert.DoesNotContain("Arrow(Clone)", Game.After(output, "screen", 4));
        Assert.True(Game.Model(data, "TutorialHeroLvlUp").GetProperty("isPassed").GetBoolean());
        // With the tap weapon back at level 0 the conditions hold again, but a passed tutorial shows no arrow.
        string json = File.ReadAllText(Path.Combine(data, "PlayerPrefs.json")).Replace("\"hero_dpc_first\"", "\"forgotten\"");
        File.WriteAllText(Path.Combine(data, "PlayerPrefs.json"), json);
        string again = Game.Play("menu DataPrefs Add Money;wait 0.1;screen", data);
        Assert.DoesNotContain("HeroesButton/Arrow(Clone)", Game.After(again, "screen"));
    }

    [Fact]
    public void BottomPanelsOpenAndCloseWithTheHealthBlockAndCamera()
    {
        // Opens heroes, switches straight to magic, then clicks magic again to close it, with a
        // one-second wait before each screen.
        string output = Game.Play(Heroes + ";wait 1;screen;click Canvas/BottomButtons/MagicButton;wait 1;screen;click Canvas/BottomButtons/MagicButton;wait 1;screen");
        NoException(output);
        string heroes = Game.After(output, "screen"), magic = Game.After(output, "screen", 2), closed = Game.After(output, "screen", 3);
        // The monster health block is read under whichever panel is open and under HealthHome once
        // none is; the camera's field of view is 106.0 with a panel open, against the 84.4 of the
        // first test.
        Assert.NotNull(Game.Shown(heroes, "Canvas/HeroesPanel/MonsterHealth/MonsterHP"));
        Assert.Contains("fov 106.0]", heroes);
        Assert.NotNull(Game.Shown(magic, "Canvas/MagicPanel/MonsterHealth/MonsterHP"));
        Assert.NotNull(Game.Shown(magic, "Canvas/MagicPanel/Scroll/Content/MagicSlot(Clone)[0]/RunButton"));
        Assert.NotNull(Game.Shown(closed, "Canvas/HealthHome/MonsterHealth/MonsterHP"));
        Assert.Null(Game.Shown(closed, "Canvas/MagicPanel/Scroll/Content/MagicSlot(Clone)[0]/RunButton"));
        Assert.Contains("fov 84.4]", closed);
    }

    [Fact]
    public void TextsFollowTheDeviceLanguageAndTheLanguageControls()
    {
        // Game.Play passes ru_RU to both LANG and LC_ALL, so the first screen is in Russian;
        // dropdown option 0 gives English, and the two buttons switch to Russian and back.
        string output = Game.Play("screen;click Canvas/TopBar/SettingsButton;select Canvas/SettingsPanel/LanguageDropdown 0;screen;click Canvas/SettingsPanel/Russian;screen;click Canvas/SettingsPanel/LanguageManagerEnglish;screen", lang: "ru_RU.UTF-8");
        NoException(output);
        const string name = "Canvas/HealthHome/MonsterHealth/MonsterName";
        Assert.Equal("\"Лес Уровень 1\"", Game.Shown(Game.After(output, "screen"), "Canvas/Levels/ZoneInfo"));
        Assert.EndsWith(", Уровень 1\"", Game.Shown(Game.After(output, "screen"), name));
        Assert.EndsWith(", Level 1\"", Game.Shown(Game.After(output, "screen", 2), name));
        Assert.EndsWith(", Уровень 1\"", Game.Shown(Game.After(output, "screen", 3), name));
        Assert.EndsWith(", Level 1\"", Game.Shown(Game.After(output, "screen", 4), name));
    }

    [Fact]
    public void SettingsOpenThePrivacyPolicyAndRateUs()
    {
        // Rate us logs on the click, while privacy policy asks first; its left button confirms and
        // logs the OpenURL call.
        string output = Game.Play("click Canvas/TopBar/SettingsButton;click Canvas/SettingsPanel/RateUsButton;click Canvas/SettingsPanel/PrivacyPolicyButton;screen;click Canvas/PopUps/newPopUpushka/Buttons/LeftButton");
        NoException(output);
        Assert.Contains("on reate us", output);
        Assert.Contains("Canvas/PopUps/newPopUpushka/Message \"Open privacy policy in browser?\"", Game.After(output, "screen"));
        Assert.Contains("Application.OpenURL: http://gamestudio.example/privacy_policy.php", Game.After(output, "click Canvas/PopUps/newPopUpushka/Buttons/LeftButton"));
    }

    [Fact]
    public void DeveloperMenuItemsRun()
    {
        string data = Game.NewDataFolder();
        // Runs each developer menu item in turn, with one screen after the money and gem items;
        // Delete prefs comes last so that the file written on quit shows its effect.
        string output = Game.Play("menu DataPrefs Test Ruby Shop;menu DataPrefs Add Money;menu DataPrefs Add Unlim money;screen;menu DataPrefs ConverEStringArray;"
            + "menu DataPrefs GenerateRandom;menu DataPrefs Log all model stuff;menu HeroImageFactory print ids;menu UnityAds ShowAds;menu Managers/MagicList/MagicController(Clickstorm) Unlock;menu DataPrefs Delete prefs", data);
        NoException(output);
        Assert.Equal("\"10,000\"", Game.Shown(Game.After(output, "screen"), "Canvas/TopBar/Gems"));
        Assert.Equal("\"10,000,000,000,000,000,000,000,049,999\"", Game.Shown(Game.After(output, "screen"), "Canvas/TopBar/Money"));
        Assert.Contains("Hoard kartinka=2500,000\nHoard kartinka=25,000,000,000,000", Game.After(output, "menu DataPrefs ConverEStringArray"));
        // Counted as the pieces of a comma split less one, so the output must hold exactly 150
        // commas.
        Assert.Equal(150, Game.After(output, "menu DataPrefs GenerateRandom").Split(',').Length - 1);
        Assert.Contains("green_hair_slime", Game.After(output, "menu HeroImageFactory print ids"));
        string keys = Game.After(output, "menu DataPrefs Log all model stuff");
        // Each key must be followed by a line break, so a longer key such as zone10 would not on
        // its own satisfy zone1.
        foreach (string key in new[] { "zone1", "hero_dpc_first_title", "hero_dpc_first_skill_0_name", "magic_powersurge_title", "a_gold_0_title", "shop_double_dps_title" }) Assert.Contains(key + "\n", keys);
        Assert.Contains("Advertisement shown", Game.After(output, "menu UnityAds ShowAds"));
        Assert.Contains("Prefs deleted", output);
        // Delete prefs was the last command, so no money_gold entry reaches the file written on
        // quit.
        Assert.DoesNotContain("money_gold", File.ReadAllText(Path.Combine(data, "PlayerPrefs.json")));
    }

    [Fact]
    public void EffectsAppearAndDestroyThemselves()
    {
        // Ten taps, then one screen at once and another 3.5 seconds later.
        string output = Game.Play("tap 10;screen;wait 3.5;screen");
        NoException(output);
        string shown = Game.After(output, "screen"), later = Game.After(output, "screen", 2);
        // Index [9] is the tenth damage text, one for each tap, so none has gone yet; the money
        // text shows the one gold paid for the kill.
        Assert.Contains("DamageText(Clone)[9] \"-1\"", shown);
        Assert.Contains("Managers/DropOutManager/MoneyText(Clone) \"+1\"", shown);
        Assert.Contains("(Clone) [particles playing]", shown);
        Assert.Contains("Managers/DropOutManager/Death", shown);
        // After 3.5 seconds, no damage text and no playing particle clone is left anywhere on the
        // screen.
        Assert.DoesNotContain("DamageText(Clone)", later);
        Assert.DoesNotContain("(Clone) [particles", later);
    }

    const string Magic = "Canvas/MagicPanel/Scroll/Content/MagicSlot(Clone)";
    /// <summary>
    /// The left pop-up button, which confirms a question and closes an OK-only message.
    /// </summary>
    const string Yes = "click Canvas/PopUps/newPopUpushka/Buttons/LeftButton";

    [Fact]
    public void MagicUnlocksWithGemsRunsChargesAndBuysACharge()
    {
        // Test Ruby Shop supplies the gems. Slot [2]'s run is answered with a pop-up whose right
        // button leads to a message naming Green Slime. Slot [1] is unlocked with Yes and run, and
        // after the 30-second wait a charge is bought with Yes again.
        string output = Game.Play("menu DataPrefs Test Ruby Shop;click Canvas/BottomButtons/MagicButton;click " + Magic + "[2]/RunButton;click Canvas/PopUps/newPopUpushka/Buttons/RightButton;screen;"
            + "click Canvas/PopUps/newPopUpushka/Buttons/LeftButton;click " + Magic + "[1]/RunButton;" + Yes + ";click " + Magic + "[1]/RunButton;wait 1;screen;wait 30;screen;click " + Magic + "[1]/RunButton;" + Yes + ";wait 0.5;screen");
        NoException(output);
        Assert.Contains("Green Slime", Game.Shown(Game.After(output, "screen"), "Canvas/PopUps/newPopUpushka/Message"));
        string running = Game.After(output, "screen", 2), charging = Game.After(output, "screen", 3), ready = Game.After(output, "screen", 4);
        // Starting from the 10,000 gems of Test Ruby Shop, 450 are gone by the running screen and
        // 350 more by the last one, after the charge.
        Assert.Equal("\"9,550\"", Game.Shown(running, "Canvas/TopBar/Gems"));
        Assert.Contains("\\nActive: 00:28", Game.Shown(running, Magic + "[1]/Description"));
        // The active time has ended within the 30-second wait, so the description now counts the
        // recharge instead; after the bought charge it has no second line at all.
        Assert.Contains("\\nRecharging: 09:58", Game.Shown(charging, Magic + "[1]/Description"));
        Assert.Equal("\"9,200\"", Game.Shown(ready, "Canvas/TopBar/Gems"));
        Assert.DoesNotContain("\\n", Game.Shown(ready, Magic + "[1]/Description"));
        // Golden taps on a boss worth 405 gold pay the 2 golden clicks times 4.
        string golden = Game.Play("tap;screen", Game.Prepared("UserData", "{\"maxZone\":9,\"magicGoldenClicks\":2}"));
        Assert.Equal("\"8\"", Game.Shown(Game.After(golden, "screen"), "Canvas/TopBar/Money"));
    }

    [Fact]
    public void GemShopBuysBoostsOrOffersMoreGems()
    {
        // Buys the auto clicker first with no gems and again after Test Ruby Shop; the second buy
        // needs no confirming click.
        string output = Game.Play("click Canvas/BottomButtons/GemsButton;click Canvas/GemsPanel/AutoClicker/BuyButton;screen;" + Yes + ";screen;"
            + "click Canvas/InAppPanel/HideButton;menu DataPrefs Test Ruby Shop;click Canvas/GemsPanel/AutoClicker/BuyButton;wait 2;screen");
        NoException(output);
        // With no gems the buy is refused; the pop-up's left button, pressed by Yes, opens the
        // in-app panel shown on the next screen.
        Assert.Equal("\"Not enough kartinka=0\"", Game.Shown(Game.After(output, "screen"), "Canvas/PopUps/newPopUpushka/Message"));
        Assert.Equal("\"Free gems\"", Game.Shown(Game.After(output, "screen"), "Canvas/PopUps/newPopUpushka/Buttons/RightButton/Label"));
        Assert.NotNull(Game.Shown(Game.After(output, "screen", 2), "Canvas/InAppPanel/Product0/BuyButton"));
        string bought = Game.After(output, "screen", 3);
        // 10,000 gems less 9,000 puts the auto clicker at 1,000.
        Assert.Equal("\"9,000\"", Game.Shown(bought, "Canvas/TopBar/Gems"));
        // The auto clicker taps the 10 HP monster by itself.
        Assert.NotEqual("\"10 HP\"", Game.Shown(bought, "Canvas/HealthHome/MonsterHealth/MonsterHP"));
    }

    [Fact]
    public void InAppProductsAreListedAndAPurchaseAnswersUnpaid()
    {
        // Opens the in-app shop, tries the second product, then takes the free gems offer from the
        // same window.
        string output = Game.Play("click Canvas/TopBar/InAppShopButton;screen;click Canvas/InAppPanel/Product1/BuyButton;screen;click Canvas/InAppPanel/FreeGemsButton;" + Yes + ";screen");
        NoException(output);
        string screen = Game.After(output, "screen");
        for (int i = 0; i < 6; i++) Assert.NotNull(Game.Shown(screen, "Canvas/InAppPanel/Product" + i + "/Title"));
        // The store controller set up by UnityPurchasing.Initialize answers every InitiatePurchase
        // with OnPurchaseFailed and PaymentDeclined, so the Player's failure log names rubies550
        // with that reason.
        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'rubies550', PurchaseFailureReason: PaymentDeclined", Game.After(output, "click Canvas/InAppPanel/Product1/BuyButton"));
        // The declined purchase adds nothing to the gems amount.
        Assert.Equal("\"0\"", Game.Shown(Game.After(output, "screen", 2), "Canvas/InAppPanel/GemsAmount"));
        // The window's own free gems button leads to the rewarded ad.
        Assert.Equal("\"5\"", Game.Shown(Game.After(output, "screen", 3), "Canvas/InAppPanel/GemsAmount"));
    }

    [Fact]
    public void RewardedAdsPayGemsDoubleMoneyAndFollowAZone()
    {
        // Two Yes clicks take the free rubies offer; then the first magic, run after a rewarded
        // video, is active during the same twelve taps as in the tap test.
        string output = Game.Play("click Canvas/TopBar/FreeRubiesButton;" + Yes + ";" + Yes + ";screen;click Canvas/BottomButtons/MagicButton;click " + Magic + "[0]/RunButton;tap 12;wait 1.5;screen");
        NoException(output);
        Assert.Equal("\"10\"", Game.Shown(Game.After(output, "screen"), "Canvas/TopBar/Gems"));
        Assert.Contains("Advertisement shown: rewardedVideo", Game.After(output, "click " + Magic + "[0]/RunButton"));
        // TapsKillTheMonsterAndPayGold pays 1 gold for these taps, so the 2 here is that gold
        // doubled.
        Assert.Equal("\"2\"", Game.Shown(Game.After(output, "screen", 2), "Canvas/TopBar/Money"));

        // Zone 1 is an ordinary zone: only the new-zone key shows an ad after it.
        string zone = "menu DataPrefs Add Money;" + Times(4, BuyTap) + ";click Canvas/TopBar/WalkOrRunButton;" + Times(11, "tap;wait 1.1") + ";screen";
        // Game.Play writes each JSON to remote.json in the fresh folder and names it in
        // UNITY_REMOTE_SETTINGS; the 5 gems are one ad's pay, the same amount the in-app test's
        // free gems button gives.
        Assert.Equal("\"5\"", Game.Shown(Game.After(Game.Play(zone, remoteSettings: "{\"showAdsAfterNewZone\":true}"), "screen"), "Canvas/TopBar/Gems"));
        Assert.Equal("\"0\"", Game.Shown(Game.After(Game.Play(zone, remoteSettings: "{\"showAdsAfterBossLevels\":true}"), "screen"), "Canvas/TopBar/Gems"));
    }

    [Fact]
    public void AchievementsShowProgressAndPayTheirGemsThenTheNextTier()
    {
        const string slot = "Canvas/AchievementsPanel/Scroll/Content/AchievementSlot(Clone)";
        // Five taps and Add Unlim money come before the achievements panel opens; slot [0] is then
        // claimed.
        string output = Game.Play("tap 5;menu DataPrefs Add Unlim money;click Canvas/TopBar/AchievementsButton;wait 0.1;screen;click " + slot + "[0]/ClaimButton;wait 0.1;screen");
        NoException(output);
        string done = Game.After(output, "screen"), next = Game.After(output, "screen", 2);
        Assert.Equal("\"Saver I\"", Game.Shown(done, slot + "[0]/Title"));
        Assert.Equal("\"Claim 2\"", Game.Shown(done, slot + "[0]/ClaimButton/Reward"));
        Assert.Equal("\"0.5%\"", Game.Shown(done, slot + "[6]/Progress"));
        Assert.Null(Game.Shown(done, slot + "[6]/ClaimButton"));
        // Claiming adds its 2 gems to the starting 0 and replaces the slot with the next tier,
        // which offers 3.
        Assert.Equal("\"2\"", Game.Shown(next, "Canvas/TopBar/Gems"));
        Assert.Equal("\"Saver II\"", Game.Shown(next, slot + "[0]/Title"));
        Assert.Equal("\"Claim 3\"", Game.Shown(next, slot + "[0]/ClaimButton/Reward"));
        // When every tier is claimed, the last one shows no claim button.
        const string claimed = "{\"isDone\":true,\"rewardRecived\":true}";
        // Prepared writes the four tiers as saved models before the run, so the panel opens on the
        // fourth and last tier.
        string all = Game.Play("click Canvas/TopBar/AchievementsButton;wait 0.1;screen", Game.Prepared("a_gold_0", claimed, "a_gold_1", claimed, "a_gold_2", claimed, "a_gold_3", claimed));
        Assert.Equal("\"Saver IV\"", Game.Shown(Game.After(all, "screen"), slot + "[0]/Title"));
        Assert.Null(Game.Shown(Game.After(all, "screen"), slot + "[0]/ClaimButton"));
    }
}
