using System.Numerics;
using UnityEngine;

/// <summary>
/// Money model
/// Class that defines the currency
/// </summary>
public class ModelMoney : Model
{
    public BigInteger sumAmount = new BigInteger();

    /// <summary>
    /// Serialized for backup
    /// </summary>
    [SerializeField] private BigInteger amount = new BigInteger();

    /// <summary>
    /// Load runs straight away, so a stored amount replaces the default zero before any caller sees
    /// it.
    /// </summary>
    public ModelMoney(string id)
    {
        this.id = id;
        Load();
    }

    public virtual BigInteger Amount
    {
        get
        {
            return amount;
        }

        //just for anounce model changed
        private set
        {
            amount = value;
            OnValueUpdate();
            // Every change is written at once, so each Add or Spend costs one save.
            Save();
        }
    }

    /// <summary>
    /// Add  value to amount
    /// </summary>
    /// <param name="a">must be positive</param>
    public virtual void Add(BigInteger a)
    {
        // sumAmount only grows here; Spend never lowers it, so it counts all money ever earned.
        sumAmount += a;
        Amount = Amount + a;
        OnValueUpdate();
        Debug.Log("Money add : " + a);
    }

    /// <summary>
    /// Spend value from amount
    /// </summary>
    /// <param name="a">must be positive</param>
    public virtual void Spend(BigInteger a)
    {
        // No check against going below zero here; callers compare the amount first.
        Amount = Amount - a;
        OnValueUpdate();
        SoundManger.inst.OnBuyOrUpgrade();
    }
}
