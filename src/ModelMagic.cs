/*
 * Models one spell that moves through Locked, Wait, Run and Charge states; its state is persisted
 * as an int and its charge and run end times as tick counts. Run applies the spell's effect to the
 * player by type, and EndRun and SetDefaults undo it. A shared static scaler lets an Energize cast
 * double the next spell, after which that next cast resets it to 1. The static priveusMagic
 * remembers the last spell run so that Reload can recharge it. Text keys for the title, the
 * description and their locked forms are built from the id.
 */
using System;
using System.Numerics;
using UnityEngine;

public class ModelMagic : Model
{
    public MagicType magicType;

    public MagicController controller;

    /// <summary>
    /// Serialized that when restart game spell when be as current
    /// </summary>
    [SerializeField]
    private int currentState;

    /// <summary>
    /// Held as DateTime in memory; the tick fields carry these values through JSON serialization.
    /// </summary>
    private DateTime chargeTill, runTill;

    public double chargeTimeMinents, runTimeSeconds;

    public WiewMagicSlot wiew;

    /// <summary>
    /// Static, so it is shared by all spells; it is set to the last spell whose Run reached its
    /// end.
    /// </summary>
    public static ModelMagic priveusMagic;

    public BigInteger unlockPrice;

    public BigInteger chargePrice;

    public string heroIdThatUnlocks;

    public string title;

    public string description;

    public string titleLock;

    public string descriptionLock;

    /// <summary>
    /// Default tick counts used until a save overwrites them; Load turns them into chargeTill and
    /// runTill.
    /// </summary>
    public long chargeTillTicks = 636473988120000000;

    public long runTillTicks = 636473988120000000;

    public enum States
    {
        Locked,
        Wait,
        Run,
        Charge
    }

    /// <summary>
    /// Spell that runing some types of "boosting shit" and cameback to normal state
    /// </summary>
    /// <param name="magicType"><see cref="magicType"/></param>
    /// <param name="chargeTimeMinents">Time in seconds, that delayed after spell runing</param>
    /// <param name="runTimeSeconds">Duration of activity</param>
    public ModelMagic(MagicType magicType, double chargeTimeMinents, double runTimeSeconds, int unlockPrice, int reloadPrice, string heroIdThatUnlocks)
    {
        // MagicType.None is only logged; construction continues and gives the id magic_none.
        if (magicType == MagicType.None)
            Debug.LogError("MagicType.None is trying to be created. Wtf?");

        // The id comes from the lower-cased type name: MagicType.Clickstorm gives magic_clickstorm
        // and the title key magic_clickstorm_title, so each type has one saved record.
        id = "magic_" + magicType.ToString().ToLower();
        title = id + "_title";
        description = id + "_description";
        titleLock = id + "_titleLock";
        descriptionLock = id + "_descriptionLock";

        this.chargeTimeMinents = chargeTimeMinents;
        this.runTimeSeconds = runTimeSeconds;
        this.unlockPrice = BigInt.Create(unlockPrice);
        this.chargePrice = BigInt.Create(reloadPrice);
        this.heroIdThatUnlocks = heroIdThatUnlocks;
        this.magicType = magicType;
        Load();
    }

    public DateTime ChargeTill
    {
        get
        {
            return chargeTill;
        }

        set
        {
            // The setters of ChargeTill, RunTill and CurrentState each save at once, so every
            // change persists.
            chargeTill = value;
            chargeTillTicks = chargeTill.Ticks;
            Save();
        }
    }

    public DateTime RunTill
    {
        get
        {
            return runTill;
        }

        set
        {
            runTill = value;
            runTillTicks = runTill.Ticks;
            Save();
        }
    }

    public States CurrentState
    {
        get
        {
            // State is kept as an int for JSON; the cast maps 0 to Locked, 1 to Wait, 2 to Run and
            // 3 to Charge.
            return (States)currentState;
        }

        set
        {
            currentState = (int)value;
            Save();
        }
    }

    protected override void AddId()
    {
        base.AddId();
        allIds += title + System.Environment.NewLine;
        allIds += description + System.Environment.NewLine;
        allIds += titleLock + System.Environment.NewLine;
        allIds += descriptionLock + System.Environment.NewLine;
    }

    /// <summary>
    /// Transform saved string  to ticks
    /// </summary>
    public override void Load()
    {
        // base.Load fills the tick fields from JSON, and the DateTime values are then rebuilt from
        // them.
        base.Load();
        chargeTill = new DateTime(chargeTillTicks);
        runTill = new DateTime(runTillTicks);
    }

    /// <summary>
    /// Transform asctual datetime numbers to ticks and then save it
    /// </summary>
    public override void Save()
    {
        // Serializes first, then refreshes the tick fields from the current DateTime values.
        base.Save();
        chargeTillTicks = ChargeTill.Ticks;
        runTillTicks = RunTill.Ticks;
    }

    /// <summary>
    /// Reset spell charge
    /// </summary>
    public void Reset()
    {
        // Sets the charge end to the current server time.
        ChargeTill = ServerTime.instance.Time;
    }

    /// <summary>
    /// Reset charge of the previous spell
    /// </summary>
    public void Reload()
    {
        // Recharges the spell cast before this one, not this one; before any spell has run there is
        // none to recharge.
        if (priveusMagic != null)
            priveusMagic.ChargeTill = ServerTime.instance.Time;
    }

    /// <summary>
    /// Strength multiplier for the next cast: 1 normally, 2 after Energize. Example: Energize then
    /// Powersurge sets the DPS scale to 2 × 2 = 4, and the scaler returns to 1.
    /// </summary>
    public static int scaler = 1;

    /// <summary>
    /// Spells code is there
    /// </summary>
    public void DoubleMoney()
    {
        // Applies 2 × scaler, so 2 normally and 4 when the ad callback restored an Energize scaler
        // of 2; the scaler then returns to 1.
        User.instance.MagicDoubleMoneyScale = 2 * scaler;
        PopUpManager.instance.CreateNewAlert((2 * scaler).ToString() + "x kartinka=1");
        scaler = 1;
    }

    public void Run()
    {
        Debug.LogError(runTill.ToString());
        switch (magicType)
        {
            case MagicType.DoubleMoney:
                // The double-money effect applies only when the rewarded ad pays out, with the
                // scaler of this cast, which Run resets below before the ad may have finished.
                int adScaler = scaler;
                UnityAds.insatance.ShowRewardedAd(new Reward(() => { scaler = adScaler; DoubleMoney(); }));
                break;

            case MagicType.Clickstorm:
                User.instance.AutoClickersAmountMagic = 10 * scaler;
                break;

            case MagicType.Powersurge:
                User.instance.DoubleDPSPowersurgeMagicScale = 2 * scaler;
                PopUpManager.instance.CreateNewAlert((2 * scaler).ToString() + "x kartinka=2");
                break;

            case MagicType.GoldenClicks:
                User.instance.MagicGoldenClicks = 2 * scaler;
                break;

            case MagicType.TheDarkRitual:
                // The ritual stacks at most 20 times, and each cast adds Dps / 20 × scaler: Dps
                // 1000 adds 50, or 100 when energized. EndRun leaves this bonus in place.
                if (User.instance.DarkRitualCount < 20)
                {
                    User.instance.DarkRitualCount++;
                    User.instance.DoubleDPSAmount += User.instance.Dps / 20 * scaler;
                }
                break;

            case MagicType.SuperClicks:
                User.instance.SuperClicsScale = 2 * scaler;
                break;

            case MagicType.Energize:
                // Energize only arms the scaler for the next spell; the check below skips its
                // reset for this type.
                scaler = 2;
                break;

            case MagicType.Reload:
                Reload();
                break;
        }

        if (magicType != MagicType.Energize)
        {
            scaler = 1;
        }
        // Set last, so while a Reload cast runs, priveusMagic still points at the spell run before
        // it.
        priveusMagic = this;
    }

    public void EndRun()
    {
        // Restores neutral values for the timed effects; TheDarkRitual, Energize and Reload have
        // nothing to undo here, so an armed scaler stays armed.
        switch (magicType)
        {
            case MagicType.DoubleMoney:
                User.instance.MagicDoubleMoneyScale = 1;
                break;

            case MagicType.Clickstorm:
                User.instance.AutoClickersAmountMagic = 0;
                break;

            case MagicType.Powersurge:
                User.instance.DoubleDPSPowersurgeMagicScale = 1;
                break;

            case MagicType.GoldenClicks:
                User.instance.MagicGoldenClicks = 0;
                break;
            case MagicType.TheDarkRitual:
                break;
            case MagicType.SuperClicks:
                User.instance.SuperClicsScale = 1;
                break;
            case MagicType.Energize:
                break;
            case MagicType.Reload:
                break;
        }
    }

    public void SetDefaults()
    {
        // Same resets as EndRun, except that Energize also clears the shared scaler back to 1.
        switch (magicType)
        {
            case MagicType.DoubleMoney:
                User.instance.MagicDoubleMoneyScale = 1;
                break;

            case MagicType.Clickstorm:
                User.instance.AutoClickersAmountMagic = 0;
                break;

            case MagicType.Powersurge:
                User.instance.DoubleDPSPowersurgeMagicScale = 1;
                break;

            case MagicType.GoldenClicks:
                User.instance.MagicGoldenClicks = 0;
                break;
            case MagicType.TheDarkRitual:
                break;
            case MagicType.SuperClicks:
                User.instance.SuperClicsScale = 1;
                break;
            case MagicType.Energize:
                scaler = 1;
                break;
            case MagicType.Reload:
                break;
        }
    }
}
