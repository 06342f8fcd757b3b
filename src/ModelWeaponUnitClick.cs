using System.Numerics;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This is mouse click, bitch
/// </summary>
public class ModelWeaponUnitClick : ModelWeapon
{
    public ModelWeaponUnitClick(string id, BigInteger cost, BigInteger baseCost, BigInteger basePower, int level, string itemName, string desc, ModelSkill[] skillsList)
    {
        // initial cost
        Cost = cost;

        //cost inceases after it purchase
        BaseCost = cost;

        //skill power
        BasePower = basePower;
        Name = itemName;

        Lvl = level;
        this.id = id;
        Description = desc;
        Power = new BigInteger();

        foreach (ModelSkill item in skillsList)
        {
            item.Weapon = this;
            item.RewardValue.WeaponToUpgrade = this;
            // baseCost times 1.05^level, the multiplier kept to two decimals: 16 at level 10 for a
            // base cost of 10.
            item.Price = baseCost * (int)(Mathf.Pow(1.05f, item.LevelToActive) * 100) / 100;
            Skills.Add(item);
        }
        // Load runs after the defaults, so saved level, cost and power replace them.
        Load();
        // The slot is created after Load so it shows the saved values.
        WiewHeros.instance.CreateSlot(this);
    }

    protected override void AddId()
    {
        base.AddId();
        allIds += name + System.Environment.NewLine;
        allIds += description + System.Environment.NewLine;
    }
}
