using System;
using System.Numerics;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Deprecated achievement model
/// </summary>
[Obsolete("This class is deprecated, use achivement simple instead", true)]
public class Achievement : Model
{
    /// <summary>
    /// when value from that projecton will equal to seeking value,
    /// achivement will be done
    /// </summary>
    private IMementoAchievable checkForAchivement;

    /// <summary>
    /// value from <see cref="CheckForAchivement"/> must be equal or biger that amount for achivement done
    /// </summary>
    [SerializeField] private BigInteger amount;

    /// <summary>
    /// Didnt use
    /// </summary>
    [SerializeField] private BigInteger currentAmount;

    /// <summary>
    /// Reward recived after achivement done
    /// </summary>
    [SerializeField] private Reward reward;

    /// <summary>
    /// Shown at achivement window
    /// </summary>
    [SerializeField] private string title;

    /// <summary>
    /// Shown at achivement window
    /// </summary>
    [SerializeField] private string description;

    /// <summary>
    /// has some value that equal or biger that seeking amount
    /// </summary>
    [SerializeField] private bool isDone;

    /// <summary>
    /// When reward is paid. Need for security reasion
    /// </summary>
    [SerializeField] private bool rewardRecived;

    /// <summary>
    /// Achivement - make somthing special if the player reaches the value.
    /// Called POSSIBLE, because if a person has achieved it once, later this value may decrase
    /// </summary>
    /// <param name="checkingForAchivement"><see cref="CheckForAchivement"/></param>
    /// <param name="seekingAmount"><see cref="SeekingAmount"/></param>
    /// <param name="reward"><see cref="Reward"/></param>
    /// <param name="name"><see cref="Title"/></param>
    /// <param name="description"></param>
    public Achievement(IMementoAchievable checkingForAchivement, BigInteger seekingAmount, Reward reward, string name, string description)
    {
        CheckForAchivement = checkingForAchivement;
        SeekingAmount = seekingAmount;
        this.Reward = reward;
        Title = name;
        Description = description;
        // Reads the backing field that was set on the line above, so the target must be non-null.
        CurrentAmount = checkForAchivement.Amount;
        // Load runs after the constructor arguments, so saved values replace them.
        Load();
        // A finished achievement never subscribes, so it is not checked again.
        if (IsDone)
        {
            return;
        }
        CheckForAchivement.AchievableHapened += Check;
        Debug.LogError("   Achivement created");
    }

    public IMementoAchievable CheckForAchivement
    {
        get
        {
            return checkForAchivement;
        }

        private set
        {
            checkForAchivement = value;
        }
    }

    public BigInteger SeekingAmount
    {
        get
        {
            return amount;
        }

        private set
        {
            amount = value;
        }
    }

    public Reward Reward
    {
        get
        {
            return reward;
        }

        private set
        {
            reward = value;
        }
    }

    public string Title
    {
        get
        {
            return title;
        }

        private set
        {
            title = value;
        }
    }

    public string Description
    {
        get
        {
            return description;
        }

        private set
        {
            description = value;
        }
    }

    public bool IsDone
    {
        get
        {
            return isDone;
        }

        private set
        {
            isDone = value;
        }
    }

    public bool RewardRecived
    {
        get
        {
            return rewardRecived;
        }

        private set
        {
            rewardRecived = value;
        }
    }

    public BigInteger CurrentAmount
    {
        get
        {
            return currentAmount;
        }

        private set
        {
            currentAmount = value;
        }
    }

    /// <summary>
    /// On objective value <see cref="CheckForAchivement"/> is changed.
    /// Check if seeking amount has reached
    /// </summary>
    /// <param name="amount"></param>
    protected virtual void Check(BigInteger amount)
    {
        // Greater or equal: reaching exactly the seeking amount finishes it.
        if (this.amount <= amount)
        {
            Debug.LogError("CHECK: " + SeekingAmount + " : " + amount);
            OnAchivementDone();
        }
    }

    /// <summary>
    /// Mark achivement has done (not deprecated)
    /// </summary>
    protected virtual void OnAchivementDone()
    {
        IsDone = true;
        Debug.LogError("   Achivement Done: " + title);
    }

    /// <summary>
    /// reward  from achivement
    /// Can be called only one time
    /// </summary>
    public virtual void PayReward()
    {
        // Pays only once; the flag is saved so the reward is not paid again after a restart.
        if (isDone && !rewardRecived)
        {
            // Unsubscribes before payout, so no more checks fire after the reward.
            CheckForAchivement.AchievableHapened -= Check;
            reward.Payout();
            rewardRecived = true;
            Save();
        }
    }
}
