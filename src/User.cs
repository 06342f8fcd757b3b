/*
 * Holds the single player state. Persisted values live in userData, and most properties read and
 * write it directly, with the counters also saving on each set. Setting the DoubleDPS or DoubleDPC
 * amount or DoubleDPSPowersurgeMagicScale recomputes Dps and Dpc from the hero and click weapon
 * lists. Clicks and per-frame updates turn Dps and Dpc into damage through ZonesList, and money
 * and gem changes trigger OnValueUpdate.
 */
using System.Collections.Generic;
using UnityEngine.Events;

public class User : Model
{
    public WiewUser wiew;
    /// <summary>
    /// Created when the class is first used; the constructor below runs then and loads the saved
    /// data.
    /// </summary>
    public static User instance = new User ();
    public UserData userData = new UserData ();
    public List<ModelWeaponUnitHero> heroes = new List<ModelWeaponUnitHero> ();
    public List<ModelWeaponUnitClick> clicks = new List<ModelWeaponUnitClick> ();
    public List<AchivementBlock> achivementBlocks = new List<AchivementBlock> ();
    public ModelMoney Money = new ModelMoney("money_gold"); // deffolt
    public ModelMoney Gems = new ModelMoney ("money_gems");
    

    public User () {
        id = "userLocal";
        achivementBlocks = AchivementList.instance.GetStuff ();
        Load ();
        Money.OnValUpdate += OnValueUpdate;
        Gems.OnValUpdate += OnValueUpdate;
    }
    #region vars
    /// <summary>
    /// Each counter setter saves at once, which also refreshes the view. Dpc, Dps,
    /// AutoClickersAmount and the magic values below do not save on set.
    /// </summary>
    public int CurrentZone {get { return userData.currentZone; } set { userData.currentZone = value; Save (); } }
    public int CurrentMonstor {get { return userData.currentMonstor; } set { userData.currentMonstor = value; Save (); } }
    public int TotalLevelUps {get { return userData.totalLevelUps; } set { userData.totalLevelUps = value; Save (); } }
    public int TotalUpgrades {get { return userData.totalUpgrades; } set { userData.totalUpgrades = value; Save (); } }
    public int MonstersKilled {get { return userData.monstersKilled; } set { userData.monstersKilled = value; Save (); } }
    public int TotalClicks {get { return userData.totalClicks; } set { userData.totalClicks = value; Save (); } }
    public int BosesKills {get { return userData.bosesKills; } set { userData.bosesKills = value; Save (); } }
    public int MaxZone {get { return userData.maxZone; } set { userData.maxZone = value; Save (); } }
    public int MaxMonstor {get { return userData.maxMonstor; } set { userData.maxMonstor = value; Save (); } }
    public BigInteger Dpc {get { return userData.dpc; } set { userData.dpc = value; } }
    public BigInteger Costmultiplier {get { return userData.costmultiplier; } set { userData.costmultiplier = value; } }
    public BigInteger Dps {get { return userData.dps; } set { userData.dps = value; } }
    public BigInteger DoubleDPSAmount {get { return userData.doubleDPSAmount; } 
        set { userData.doubleDPSAmount = value; UpdateDpsDpcPurchases ();
            Save(); OnValueUpdate (); } }
    public BigInteger DoubleDPCAmount {get { return userData.doubleDPCAmount; } 
        set { userData.doubleDPCAmount = value; UpdateDpsDpcPurchases (); Save(); OnValueUpdate (); } }

    public int AutoClickersAmount {get { return userData.autoClickersAmount; } set { userData.autoClickersAmount = value; } }

    // MagicItems
    public int MagicDoubleMoneyScale {get { return userData.magicDoubleMoneyScale; } set { userData.magicDoubleMoneyScale = value; } }
    public int AutoClickersAmountMagic {get { return userData.autoClickersAmountMagic; } set { userData.autoClickersAmountMagic = value; } }
    /// <summary>
    /// Changing the scale recomputes Dps, since Dps is multiplied by it.
    /// </summary>
    public int DoubleDPSPowersurgeMagicScale {get { return userData.doubleDPSPowersurgeMagicScale; } set { userData.doubleDPSPowersurgeMagicScale = value; UpdateDpsDpcPurchases (); } }
    public int MagicGoldenClicks {get { return userData.magicGoldenClicks; } set { userData.magicGoldenClicks = value; } }
    public int DarkRitualCount {get { return userData.darkRitualCount; } set { userData.darkRitualCount = value; } }
    public int SuperClicsScale {get { return userData.superClicsScale; } set { userData.superClicsScale = value; } }
    public int IncreseAllGoldFoundPersent {get { return userData.increseAllGoldFoundPersent; } set { userData.increseAllGoldFoundPersent = value; } }

    #endregion vars

    public override void Save () { 
        WiewUser.instance.UpdateValues ();
        userData.Save ();
    }
    
    /// <summary>
    /// The view is refreshed only if its instance exists, since Load also runs from the
    /// constructor.
    /// </summary>
    public override void Load () { 
        userData.Load ();
        if (WiewUser.instance != null) {
            WiewUser.instance.UpdateValues ();
        }


    }
    
    /// <summary>
    /// TotalClicks++ goes through the setter, so every click saves; the click then deals Dpc
    /// damage.
    /// </summary>
    public void Clciked() {
        UnityEngine.Debug.Log("Demage click: " + Dpc.ToString());
        TotalClicks ++;
        ClickController.inst.CountClicksPerSecond ();
        ZonesList.SetDamage (Dpc, Demage.PC);
    }
    /// <summary>
    /// Sums every hero's Power by reparsing it as a base-10 BigInteger; an empty list gives 0.
    /// </summary>
    private BigInteger GetDemagePerSec () {
        BigInteger result = new BigInteger("0", 10);
        foreach (ModelWeaponUnitHero hero in heroes) {
            result = result + new BigInteger(hero.Power.ToString(), 10);
        }
        
        return result;
    }
    private BigInteger GetDemagePerClick () {
        BigInteger result = new BigInteger("0", 10);
        foreach (ModelWeaponUnitClick click in clicks) {
            result = result + new BigInteger(click.Power.ToString(), 10);
        }
        return result;
    }
    /// <summary>
    /// Seconds left until the next per-second hit; starting at -1 makes the first call hit at once.
    /// </summary>
    private float deltaCount = -1;
    public event ValueUpd OnDemegePerSec;
    public enum AutoDemageType {PerSecond, PerUpdate}
    public AutoDemageType autoDemageType;

    public void AutoDemagePerSec () {
        ZonesList.SetDamage (Dps, Demage.PS);
        if (OnDemegePerSec != null) {
            OnDemegePerSec ();
        }
    }

    /// <summary>
    /// Above 500 Dps, damage is spread over frames: each frame deals Dps divided by whole frames
    /// per second. Delta 0.016 gives (int)62.5 = 62, so 1000 Dps deals 16 per frame. A delta over
    /// one second gives 0 frames, and a DivideByZeroException from that division is caught so the
    /// frame deals nothing. At 500 or less, the countdown deals full Dps once per second. A zero
    /// delta does nothing.
    /// </summary>
    public void AutoDemagePerUpdate (float delta) {
        if (delta != 0) {
            if (instance.Dps > 500) {
                BigInteger damageThisFrame = new BigInteger ();
                try {
                    damageThisFrame = Dps/(int)(1/delta);
                } catch (System.DivideByZeroException) {
                    return;
                }
                
                ZonesList.SetDamage (damageThisFrame, Demage.PS);
                autoDemageType = AutoDemageType.PerUpdate;
            } else {
                autoDemageType = AutoDemageType.PerSecond;
                deltaCount -= delta;
                if (deltaCount < 0) {
                    deltaCount = 1;
                    AutoDemagePerSec ();
                }
            }
        }
    }

    /// <summary>
    /// Dps is hero power plus the bought DPS amount, times the powersurge scale: heroes of 100 and
    /// 50 with amount 150 and scale 2 give 600. Dpc is click power plus the bought DPC amount,
    /// unscaled.
    /// </summary>
    public void UpdateDpsDpcPurchases () {
        Dps = (GetDemagePerSec () + DoubleDPSAmount) * DoubleDPSPowersurgeMagicScale;
        Dpc = GetDemagePerClick() + DoubleDPCAmount;
    }
}
