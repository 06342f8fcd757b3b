using System;
using System.Numerics;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reprision item in skill shop
/// </summary>
public class ModelSkill : Model
{
    public delegate void ErrorDel();

    /// <summary>
    /// Alert, when skill already has bought
    /// </summary>
    public event ErrorDel OnAlreadyBought;


    /// <summary>
    /// Alert, when for this skill need more money
    /// </summary>
    public event ErrorDel OnNotEnoughMoney;

    /// <summary>
    /// Alert, when weapon level is too low for this skill
    /// </summary>
    public event ErrorDel OnLowLevel;

    /// <summary>
    /// /// <see cref="LanguageBook"/> CSV
    /// If others skills have this name skill may have problems with visualization and any else
    /// </summary>
    protected string name;

    /// <summary>
    /// see skill name
    /// </summary>
    protected string description;

    /// <summary>
    /// when <see cref="ModelWeapon.Lvl"/> become this value and more skill upgrade is unlocked
    /// </summary>
    protected int levelToActive;

    /// <summary>
    /// Skill price
    /// </summary>
    protected BigInteger price;

    /// <summary>
    /// <see cref="Model.Load"/> serialized
    /// </summary>
    [SerializeField]
    protected bool isBought;

    /// <summary>
    /// For <see cref="DoublePower"/> it is what will multypy <see cref="ModelWeapon.Power"/>
    /// Someone shit for <see cref="ActionSkill"/>
    /// </summary>
    protected Reward reward;

    /// <summary>
    /// Weapon skill only can buy with his weapon mone
    /// </summary>
    protected ModelMoney moneyType;

    /// <summary>
    /// Weapon that is repring by universe factory, that generate skills from file
    /// </summary>
    protected ModelWeapon weapon;

    /// <summary>
    /// Shop UI
    /// </summary>
    protected SkilSlotWiev slot;

    /// <summary>
    /// Weapon skill
    /// </summary>
    /// <param name="id">indentifying</param>
    /// <param name="title"><see cref="Name"/></param>
    /// <param name="description"><see cref="Description"/></param>
    /// <param name="levelToActive"><see cref="LevelToActive"/></param>
    /// <param name="price"><see cref="Price"/></param>
    /// <param name="moneyType"><see cref="MoneyType"/></param>
    /// <param name="reward"><see cref="RewardValue"/></param>
    public ModelSkill(string id, string title, string description, int levelToActive, BigInteger price, ModelMoney moneyType, Reward reward)
    {
        Name = title;
        Description = description;
        LevelToActive = levelToActive;
        Price = price;
        RewardValue = reward;
        MoneyType = moneyType;
        this.id = id;
        Load();
    }

    public ModelSkill(string id, string title, string description, int levelToActive, Reward reward)
    {
        Name = title;
        Description = description;
        LevelToActive = levelToActive;
        Price = BigInt.Create("10");
        RewardValue = reward;
        MoneyType = User.instance.Money;
        this.id = id;
        Load();
    }

    public ModelSkill(string id, int levelToActive, Reward reward)
    {
        Name = id + "_name";
        Description = id + "_description";
        LevelToActive = levelToActive;
        Price = BigInt.Create("10");
        RewardValue = reward;
        MoneyType = User.instance.Money;
        this.id = id;
        Load();
    }

    public ModelSkill(string id, int levelToActive, string priceString, Reward reward)
    {
        Name = id + "_name";
        Description = id + "_description";
        LevelToActive = levelToActive;
        Price = BigInt.Create(CSVParser.EStringToBigIntergerString(priceString.ToLower()));
        RewardValue = reward;
        MoneyType = User.instance.Money;
        this.id = id;
        Load();
    }

    protected override void AddId()
    {
        base.AddId();
        allIds += name + System.Environment.NewLine;
        allIds += description + System.Environment.NewLine;
    }

    public BigInteger Price
    {
        get
        {
            return price;
        }

        set
        {
            price = value;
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
        }
    }

    public ModelWeapon Weapon
    {
        get
        {
            return weapon;
        }

        set
        {
            // Once both a weapon and a reward target are set, later assignments are ignored.
            if (weapon != null && RewardValue.WeaponToUpgrade != null)
                return;

            // A percentage reward gets this weapon as its target only when it has none yet.
            if (RewardValue.WeaponPercentUpdate > 0 && RewardValue.WeaponToUpgrade == null && value != null)
            {
                RewardValue.WeaponToUpgrade = value;
            }

            weapon = value;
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
        }
    }

    public Reward RewardValue
    {
        get
        {
            return reward;
        }

        set
        {
            reward = value;
        }
    }

    public bool IsBought
    {
        get
        {
            return isBought;
        }

        protected set
        {
            isBought = value;
        }
    }

    public int LevelToActive
    {
        get
        {
            return levelToActive;
        }

        protected set
        {
            levelToActive = value;
        }
    }

    public ModelMoney MoneyType
    {
        get
        {
            return moneyType;
        }

        protected set
        {
            moneyType = value;
        }
    }

    public SkilSlotWiev Slot
    {
        get
        {
            return slot;
        }

        set
        {
            slot = value;
        }
    }

    /// <summary>
    /// Buy or not buy item for your money can be bought or not
    /// </summary>
    public void Purchase()
    {
        // The checks run in order: weapon, already bought, level, money; only the first failure is
        // reported.
        if (weapon == null)
        {
            Debug.LogError("Weapon is null");
            return;
        }

        if (IsBought)
        {
            Debug.LogError("Skill bought error: already bought");
            if (OnAlreadyBought != null)
                OnAlreadyBought();
            return;
        }

        if (Weapon.Lvl < LevelToActive)
        {
            if (OnLowLevel != null)
            {
                OnLowLevel();
            }
            return;
        }

        if (moneyType.Amount < Price)
        {
            Debug.LogError("Skill bought error: not enought money");
            if (OnNotEnoughMoney != null)
                OnNotEnoughMoney();
            return;
        }

        // Money is spent before the reward is paid, and the bought flag is set only after both.
        moneyType.Spend(price);
        // Counts skill purchases, which feed the UpgradesWeapon achievement.
        User.instance.TotalUpgrades++;
        reward.Payout();
        User.instance.UpdateDpsDpcPurchases();
        IsBought = true;
        User.instance.OnValueUpdate();
        // Save keeps isBought, so a restart does not allow a second purchase.
        Save();
        PopUpManager.instance.CreateNewNotification(I2.Loc.ScriptLocalization.Get("r/text_ok"));
    }

    public void AutoSetPrice()
    {
    }
}
