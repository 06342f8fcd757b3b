/*
 * Holds a BigInteger amount for achievements to watch: each set of Amount stores the value, keeps
 * its text in _amount, and raises AchievableHapened with the new value when it has subscribers.
 */
using System.Numerics;
using UnityEngine;

public class AchievementMemento : Model, IMementoAchievable
{
    private string _amount;

    public AchievementMemento()
    {
    }

    private BigInteger amount = new BigInteger();

    public event PossibleAchivement AchievableHapened;

    public BigInteger Amount
    {
        get
        {
            return amount;
        }

        set
        {
            amount = value;
            _amount = value.ToString();
            if (AchievableHapened != null)
                AchievableHapened(amount);
        }
    }
}
