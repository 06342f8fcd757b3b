/*
 * Describes one reward bundle and pays it into the player's state. Each constructor fills one kind
 * of payload, such as money, gems, a weapon or click/hero percent boost, a magic unlock, a
 * gold-find bonus or a callback, and leaves the rest at zero or null. Payout checks each payload
 * and applies every one that is set, in a fixed order, to User.instance, the weapon models and
 * MagicList. ToString lists the same nonzero values as text.
 */
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine;

public class Reward: Model
{
    #region construct
    private MagicType magicToUnlock;
    public Reward (BigInteger money, BigInteger gems, int dps, int dpc) {
        Money = money;
        Gems = gems;
        this.dps = dps;
        this.dpc = dpc;
    }
    /// <summary>
    /// Money-only reward; gems and both percent boosts are zero, so Payout only adds gold and its
    /// gold-find bonus.
    /// </summary>
    public Reward (BigInteger money) : this (money, new BigInteger (), 0, 0) { }

    public Reward (ModelWeapon weaponToUpgrade, int weaponPercentUpdate) : this (new BigInteger (), new BigInteger (), 0, 0)
    {
        this.weaponToUpgrade = weaponToUpgrade;
        this.weaponPercentUpdate = weaponPercentUpdate;
    }
    /// <summary>
    /// Sets only the percent. With no weapon assigned, Payout applies it to nothing unless
    /// WeaponToUpgrade is set afterwards through its public setter.
    /// </summary>
    public Reward (int weaponPercentUpdate) : this (new BigInteger (), new BigInteger (), 0, 0)
    {
        this.weaponPercentUpdate = weaponPercentUpdate;
    }
    public Reward(MagicType unlockMagic) {
        MagicToUnlock = unlockMagic;
    }
    public Reward (float increasingClickDemageOfTotalDpsInPercent) {
        IncreasingClickDemageOfTotalDpsInPercent = increasingClickDemageOfTotalDpsInPercent;
    }
    /// <summary>
    /// The cast truncates toward zero, so 12.7 becomes a 12 percent bonus.
    /// </summary>
    public Reward (double increasingAllGoldFound) {
        IncreasingAllGoldFound = (int) increasingAllGoldFound;
    }
    public Reward (UnityAction rewardEvent) {
        RewardEvent = rewardEvent;
    }
   
    /// <summary>
    /// Joins each nonzero value followed by a space, then trims the last space. Money 100 and gems
    /// 5 give "100 5", and a reward with nothing set gives an empty string. The weapon and the
    /// callback are not listed.
    /// </summary>
    public override string ToString()
    {
        string revardText = string.Empty;
        revardText += (Money != new BigInteger ()) ? Money + " " : string.Empty;
        revardText += (Gems != new BigInteger ()) ? Gems + " " : string.Empty;
        revardText += (magicToUnlock != MagicType.None) ? magicToUnlock + " " : string.Empty;
        revardText += (dps != 0) ? dps + " " : string.Empty;
        revardText += (dpc != 0) ? dpc + " " : string.Empty;
        revardText += (weaponPercentUpdate != 0) ? weaponPercentUpdate + " " : string.Empty;
        revardText += (increasingClickDemageOfTotalDpsInPercent > 0) ? increasingClickDemageOfTotalDpsInPercent + " " : string.Empty;
        revardText += (increasingAllGoldFound != 0) ? increasingAllGoldFound + " " : string.Empty;

        if (revardText.Length > 0 && revardText [revardText.Length - 1] == ' ')
        {
            revardText = revardText.Remove (revardText.Length - 1);
        }

        return revardText;
    }

    #endregion construct
    #region vars
    private BigInteger money = new BigInteger (); 
    public BigInteger Money {
        get { return money; } 
        private set { money = value; } 
    }

    private BigInteger gems = new BigInteger (); 
    public BigInteger Gems {
        get { return gems; } 
        private set { gems = value; } 
    }
    private int dps; 
    private int dpc; 

    private ModelWeapon weaponToUpgrade;
    public ModelWeapon WeaponToUpgrade {
        get { return weaponToUpgrade; } 
        set { weaponToUpgrade = value; } 
    }

    private int weaponPercentUpdate;
    public int WeaponPercentUpdate {
        get { return weaponPercentUpdate; } 
        private set { weaponPercentUpdate = value; } 
    }

    public MagicType MagicToUnlock {
        get { return magicToUnlock; } 
        private set { magicToUnlock = value; } 
    }
    private float increasingClickDemageOfTotalDpsInPercent;
    public float IncreasingClickDemageOfTotalDpsInPercent {
        get { return increasingClickDemageOfTotalDpsInPercent; } 
        private set { increasingClickDemageOfTotalDpsInPercent = value; } 
    }
    private int increasingAllGoldFound;
    public int IncreasingAllGoldFound {
        get { return increasingAllGoldFound; } 
        private set { increasingAllGoldFound = value; } 
    }
    private UnityAction rewardEvent = null;
    public UnityAction RewardEvent {
        get { return rewardEvent; } 
        set { rewardEvent = value; } 
    }
    #endregion vars

    /// <summary>
    /// Applies each set payload in turn and skips any zero or null field, so one reward can carry
    /// several.
    /// </summary>
    public void Payout () {
        if (Money != new BigInteger ()) {
            // The gold-find bonus is taken from the base Money, not the scaled amount. 250 gold
            // with a scale of 2 and a 10% bonus adds 500 + 25 = 525.
            BigInteger goldBonus = BigInt.Create ();
            if (User.instance.IncreseAllGoldFoundPersent > 0) {
                // Multiplied before the integer division: 250 gold at 10% gives 25.
                goldBonus = Money * User.instance.IncreseAllGoldFoundPersent / 100;
            }
            User.instance.Money.Add(Money * User.instance.MagicDoubleMoneyScale + goldBonus);
        }
        if (Gems != new BigInteger ()) {
            User.instance.Gems.Add (Gems);
        }

        if (weaponToUpgrade != null) {
            IncreaseWeaponPower (weaponToUpgrade, weaponPercentUpdate);
        }

        if (dpc != 0) {
            foreach (ModelWeaponUnitClick click in User.instance.clicks) {
                IncreaseWeaponPower (click, dpc);
            }
        }
        if (dps != 0) {
            foreach (ModelWeaponUnitHero hero in User.instance.heroes)
            {
                IncreaseWeaponPower(hero, dps);
            }
        }
        // Unlocks only the first magic whose type matches.
        if (magicToUnlock != MagicType.None) {
            foreach (ModelMagic item in MagicList.instance.magics) {
                if (item.magicType == magicToUnlock) {
                    
                    item.controller.Unlock();
                    break;
                }
            }
        }

        if (IncreasingClickDemageOfTotalDpsInPercent > 0) {

            // The percent in hundredths, so fractions count: 0.5% of Dps adds Dps * 50 / 10000, and
            // 150% adds one and a half times Dps.
            int hundredths = (int)(IncreasingClickDemageOfTotalDpsInPercent * 100);

            User.instance.DoubleDPCAmount += User.instance.Dps * hundredths / 10000;
        }

        // Runs after the gold payout above, so a reward's own bonus only raises gold from later
        // payouts.
        if (IncreasingAllGoldFound > 0) {
            User.instance.IncreseAllGoldFoundPersent += IncreasingAllGoldFound;
        }

        // The callback runs last, after every stat change of this reward is applied.
        if (RewardEvent != null) {
            RewardEvent ();
        }
    }
    /// <summary>
    /// Raises a weapon's Power by a whole-number percent and saves the weapon, leaving zero power
    /// unchanged. Above 100 the change is done in BigInteger arithmetic, multiplying before
    /// dividing, so 200 at 10% becomes 220. At 100 or less the value goes through a float and is
    /// truncated back, so 5 at 10% gives 5.5, stored as 5.
    /// </summary>
    private void IncreaseWeaponPower (ModelWeapon weapon, int percentToIncrease) {
        if (weapon.Power == BigInt.Create (0)) {
            return;
        }
        Debug.LogError (weapon.Power + " power before payout");
        if (weapon.Power > 100) {
            weapon.Power += weapon.Power * percentToIncrease / 100;
        } else {

            float oldAttackValFloat = float.Parse (weapon.Power.ToString ());
            oldAttackValFloat += oldAttackValFloat/100 * percentToIncrease;
            weapon.Power = BigInt.Create ((int) oldAttackValFloat);
        }

        Debug.LogError (weapon.Power + " power after payout");
        weapon.Save ();
    }

}
