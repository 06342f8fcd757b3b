// One short test for each job of the game, driven through the Player with typed commands.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

public class JobTests
{
    const string Heroes = "click Canvas/BottomButtons/HeroesButton";
    const string Slot = "Canvas/HeroesPanel/Scroll/Content/HeroSlot(Clone)";

    static void NoException(string output)
    {
        Assert.DoesNotContain("Exception", output);
        Assert.DoesNotContain("Command failed", output);
    }

    [Fact]
    public void StartBuildsTheGameAndSavesEveryFiveSeconds()
    {
        string data = Game.NewDataFolder();
        string output = Game.Play("screen;menu DataPrefs Add Money;click Canvas/itemMenu_GPC/Scroll/ClickRow/BuyButton;wait 6", data);
        string screen = Game.After(output, "screen");
        NoException(output);
        Assert.Equal("\"0\"", Game.Shown(screen, "Canvas/TopBar/Money"));
        Assert.Equal("\"10 HP\"", Game.Shown(screen, "Canvas/HealthHome/MonsterHealth/MonsterHP"));
        Assert.Contains("Canvas/Levels/ZoneInfo \"Forest Level 1\"", screen);
        Assert.Equal(1, Game.Model(data, "magic_doublemoney").GetProperty("currentState").GetInt32());
        Assert.False(Game.Model(data, "a_gold_0").GetProperty("isDone").GetBoolean());
        // The tap weapon bought to level 1 sets the damage per tap to 3; the periodic save writes it.
        Assert.Equal("3", Game.Model(data, "UserData").GetProperty("dpc").GetProperty("value").GetString());
    }

    [Fact]
    public void TapsKillTheMonsterAndPayGold()
    {
        string output = Game.Play("tap 12;screen;wait 1.5;screen");
        NoException(output);
        string screen = Game.After(output, "screen");
        Assert.Equal("\"1\"", Game.Shown(screen, "Canvas/TopBar/Money"));
        Assert.Contains("\"-1\"", screen);
        Assert.Contains("Sound: monster_die", Game.After(output, "tap 12"));
        Assert.Equal("\"2/10\"", Game.Shown(Game.After(output, "screen", 2), "Canvas/Levels/MonsterCount"));
    }

    [Fact]
    public void HeroesDealDamagePerSecondWithASmoothedBar()
    {
        string output = Game.Play("menu DataPrefs Add Money;" + Heroes + ";click " + Slot + "[1]/LvlUpButton;click Canvas/HeroesPanel/HideButton;wait 0.5;wait 0.5;screen;wait 0.4;screen");
        NoException(output);
        string first = Game.After(output, "screen"), second = Game.After(output, "screen", 2);
        Assert.Equal("\"5 HP\"", Game.Shown(first, "Canvas/HealthHome/MonsterHealth/MonsterHP"));
        Assert.Equal("\"5 HP\"", Game.Shown(second, "Canvas/HealthHome/MonsterHealth/MonsterHP"));
        Assert.NotEqual(Game.Shown(first, "Canvas/HealthHome/MonsterHealth/HealthBar"), Game.Shown(second, "Canvas/HealthHome/MonsterHealth/HealthBar"));
    }

    [Fact]
    public void WeaponAndHeroesLevelUpOrShowNotEnoughCoins()
    {
        string output = Game.Play(Heroes + ";click " + Slot + "[1]/LvlUpButton;screen;menu DataPrefs Add Money;click " + Slot + "[0]/LvlUpButton;click " + Slot + "[1]/LvlUpButton;screen");
        NoException(output);
        Assert.Contains("not enough money for red_slime_title", Game.After(output, "click " + Slot + "[1]/LvlUpButton"));
        Assert.Contains("Canvas/PopUps/newNotification[1]/Message \"Not enough coins!\"", Game.After(output, "screen"));
        string screen = Game.After(output, "screen", 2);
        Assert.Equal("\"LVL 1\"", Game.Shown(screen, Slot + "[0]/Lvl"));
        Assert.Equal("\"LVL 1\"", Game.Shown(screen, Slot + "[1]/Lvl"));
        Assert.Equal("\"49,940\"", Game.Shown(screen, "Canvas/TopBar/Money"));
    }

    [Fact]
    public void ProgressSurvivesARestart()
    {
        string data = Game.NewDataFolder();
        Game.Play("tap 12;menu DataPrefs Add Money;" + Heroes + ";click " + Slot + "[1]/LvlUpButton", data);
        string output = Game.Play(Heroes + ";screen", data);
        string screen = Game.After(output, "screen");
        Assert.Equal("\"49,951\"", Game.Shown(screen, "Canvas/TopBar/Money"));
        Assert.Equal("\"LVL 1\"", Game.Shown(screen, Slot + "[1]/Lvl"));
    }

    [Fact]
    public void InstallRecordReachesTheUsageBackendAndItsIdIsKept()
    {
        int port = FreePort();
        string records = Path.Combine(Game.NewDataFolder(), "records.json");
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "UsageServer.dll") + " " + port + " " + records) { RedirectStandardOutput = true };
        using (Process server = Process.Start(start))
        {
            try
            {
                server.StandardOutput.ReadLine();
                string data = Game.NewDataFolder();
                string url = "http://127.0.0.1:" + port + "/api/instal";
                Game.Play("wait 1", data, usageUrl: url);
                Game.Play("wait 1", data, usageUrl: url);
                Assert.Equal(1, Game.Saved(data, "serverId").GetInt32());
                Assert.Single(System.Text.Json.JsonDocument.Parse(File.ReadAllText(records)).RootElement.EnumerateArray());
            }
            finally { server.Kill(); }
        }
        string offline = Game.Play("wait 1", usageUrl: "http://127.0.0.1:" + port + "/");
        Assert.Contains("Connection refused", offline);
    }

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
        string output = Game.Play("menu DataPrefs Add Money;click Canvas/itemMenu_GPC/Scroll/ClickRow/BuyButton;click Canvas/itemMenu_GPS/Scroll/HeroRow/BuyButton;screen;href Canvas/LinkText shop");
        NoException(output);
        string screen = Game.After(output, "screen");
        Assert.Contains("Уровень: 1", Game.Shown(screen, "Canvas/itemMenu_GPC/Scroll/ClickRow/Info"));
        Assert.Contains("Level: 1", Game.Shown(screen, "Canvas/itemMenu_GPS/Scroll/HeroRow/Info"));
        Assert.Equal("\"Builds: 49940\"", Game.Shown(screen, "Canvas/itemMenu_GPC/Scroll/ClickRow/Gold"));
        Assert.Contains("Click on the shop", Game.After(output, "href Canvas/LinkText shop"));
    }
}
