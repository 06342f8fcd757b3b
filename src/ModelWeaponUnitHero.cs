/*
 * Hero item in the weapon shop: it sets cost and power, links each skill to this hero and prices
 * it from the base cost and its unlock level. It then loads saved state and creates its shop slot.
 * The string overload parses the cost and power texts and starts at level 0.
 */
using System.Numerics;
using UnityEngine;
using UnityEngine.UI;

public class ModelWeaponUnitHero : ModelWeapon
{
    public ModelWeaponUnitHero(string id, BigInteger cost, BigInteger baseCost, BigInteger basePower, int level, string itemName, string desc, ModelSkill[] skillsList)
    {
        Cost = cost;
        // BaseCost is taken from cost, while the baseCost argument only feeds the skill prices
        // below.
        BaseCost = cost;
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
            // Same price rule as click weapons: baseCost times 1.05^level, kept to two decimals.
            item.Price = baseCost * (int)(Mathf.Pow(1.05f, item.LevelToActive) * 100) / 100;
            Skills.Add(item);
        }
        Load();
        WiewHeros.instance.CreateSlot(this);
    }

    public ModelWeaponUnitHero(string id, string cost, string basePower, string itemName, string desc, ModelSkill[] skillsList)
        : this(id, BigInt.Create(CSVParser.EStringToBigIntergerString(cost)), BigInt.Create(CSVParser.EStringToBigIntergerString(cost)), BigInt.Create(CSVParser.EStringToBigIntergerString(basePower)), 0, itemName, desc, skillsList)
    {
    }

    protected override void AddId()
    {
        base.AddId();
        allIds += name + System.Environment.NewLine;
        allIds += description + System.Environment.NewLine;
    }
}
