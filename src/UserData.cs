/*
 * Serializable Model subclass that holds player progress and bonus state: click and per-second
 * damage, cost multiplier, zone and monster positions, running counters, and magic and purchase
 * modifiers. The constructor sets the id to UserData before it calls Load.
 */
using System;
using UnityEngine;

[System.Serializable]
public class UserData : Model
{

    public static UserData instance;
    public BigInteger dpc = new BigInteger("1",10);
    public BigInteger costmultiplier = new BigInteger("1", 10);
    public BigInteger dps = new BigInteger();

    /// <summary>
    /// Only currentZone starts at 1; currentMonstor takes the int default of 0.
    /// </summary>
    public int currentMonstor,currentZone = 1;
    public int totalLevelUps,totalUpgrades,monstersKilled,totalClicks,bosesKills,maxZone,maxMonstor;
    public BigInteger doubleDPSAmount = new BigInteger();
    public BigInteger doubleDPCAmount = new BigInteger();
    public int autoClickersAmount;
    public int magicDoubleMoneyScale = 1;
    public int autoClickersAmountMagic;
    public int doubleDPSPowersurgeMagicScale =1;
    public int magicGoldenClicks;
    public int superClicsScale =1;
    public int darkRitualCount;
    public int increseAllGoldFoundPersent;

    public UserData()
    {
        this.id = "UserData";
        Load();

    }


}
