/*
 * Base for buyable shop items that level up. Purchase spends the player's money on the current
 * cost, raises the level, rebuilds the cost from the base cost and adds base power to power, then
 * refreshes the player's stats and saves. Property setters raise OnValueUpdate so that views can
 * redraw. The skills list holds the item's upgrades.
 */
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;

/// <summary>
/// Represents item in weapon shop
/// </summary>
public abstract class ModelWeapon : Model
{
    public int lvl;

    public string name;

    public string description;

    public BigInteger basePower;

    public HeroSlotWiev wiew;

    public BigInteger cost = new BigInteger("10", 10);

    public BigInteger power = 1;

    public List<ModelSkill> skills = new List<ModelSkill>();

    public BigInteger baseCost = new BigInteger("10", 10);

    protected ModelWeapon()
    {
    }

    public BigInteger Cost
    {
        get { return cost; }

        protected set
        {
            // Values of zero or less are ignored, so Cost stays above zero.
            if (value > 0)
            {
                cost = value;
                OnValueUpdate();
            }
        }
    }

    public BigInteger Power
    {
        get
        {
            return power;
        }

        set
        {
            power = value;
            OnValueUpdate();
        }
    }

    public BigInteger BasePower
    {
        get
        {
            return basePower;
        }

        protected set
        {
            basePower = value;
            OnValueUpdate();
        }
    }

    public int Lvl
    {
        get
        {
            return lvl;
        }

        protected set
        {
            lvl = value;
            OnValueUpdate();
        }
    }

    public string Name
    {
        get
        {
            return name;
        }

        protected set
        {
            name = value;
            OnValueUpdate();
        }
    }

    public string Description
    {
        get
        {
            return description;
        }

        protected set
        {
            description = value;
            OnValueUpdate();
        }
    }

    public BigInteger BaseCost
    {
        get
        {
            return baseCost;
        }

        protected set
        {
            baseCost = value;
            OnValueUpdate();
        }
    }

    public List<ModelSkill> Skills
    {
        get
        {
            return skills;
        }

        protected set
        {
            skills = value;
        }
    }

    /// <summary>
    /// Purchase item and amount if opportunity is exist
    /// </summary>
    public virtual void Purchase()
    {
        if (User.instance.Money.Amount >= Cost)
        {
            User.instance.Money.Spend(Cost);
            Lvl++;
            // Cost is rebuilt from BaseCost on every purchase: for each level it grows by a
            // twentieth, or by 1 while it is 20 or less. Base 10 at level 2 gives 11, then 12;
            // base 100 at level 1 gives 105.
            Cost = BaseCost;

            //Increase price
            for (int i = Lvl; i > 0; i--)
            {
                BigInteger increment = Cost > 20 ? Cost / 20 : BigInt.Create(1);
                Cost += increment;
            }

            Power += basePower;
            // Level 1 is the first purchase, so only later purchases count as level-ups.
            if (Lvl > 1)
            {
                User.instance.TotalLevelUps++;
            }
            Debug.Log(Name + " has been bought or upgraded");

            //alert message
            string upgradeOrBought = this is ModelWeaponUnitHero ? "+kartinka=2"+ basePower : "+kartinka=4"+ basePower;
            PopUpManager.instance.CreateNewAlert(upgradeOrBought);

            User.instance.UpdateDpsDpcPurchases();
            User.instance.OnValueUpdate();

            Save();
        }
        else
        {
            // The player is told through a localized notification and nothing changes.
            PopUpManager.instance.CreateNewNotification(I2.Loc.ScriptLocalization.Get("r/popup_not_enough_coins"));
            Debug.Log("not enough money for " + Name);
        }
    }
}
