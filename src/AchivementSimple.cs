/*
 * Tracks one achievement goal, with progress saved by id as a small JSON memento. The constructor
 * loads that progress. Check reads the live player statistic chosen by type, then marks the goal
 * done and saves once the seeking amount is reached. PayReward pays out, saves and removes the
 * achievement from the controller's list. Assigning a view adds it to that same list, so views and
 * payouts share one collection.
 */
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;

/// <summary>
/// Main class for work with achivement updater and achivement reward model.
/// </summary>
public class AchivementSimple : Model
{
    /// <summary>
    /// Target value: reaching it or more completes the goal, so a target of 100 completes at 100 as
    /// well as at 101.
    /// </summary>
    public BigInteger seekingAmount;

    public Reward reward;

    public bool isDone;

    public bool rewardRecived;

    /// <summary>
    /// Value that must reach, to complete this task <see cref="AchievementType"/>
    /// </summary>
    public AchievementType type;

    /// <summary>
    /// Last value read from the statistic; it is stored in the memento and refreshed whenever
    /// CurrentAmount is read.
    /// </summary>
    private BigInteger currentAmount;

    public string title, description;

    private AchivementSlot wiev;

    public AchivementBlock block;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="id">ident for load from save and updater identifying</param>
    /// <param name="name">task title on achivement tab</param>
    /// <param name="description">description title on achivement tab</param>
    /// <param name="seekingAmount">Value that must reach, to complete this task</param>
    /// <param name="reward">Forth complete a task</param>
    /// <param name="type">Value that must reach, to complete this task</param>
    public AchivementSimple(string id, string name, string description, BigInteger seekingAmount, Reward reward, AchievementType type)
    {
        this.id = id;
        this.seekingAmount = seekingAmount;
        this.reward = reward;
        this.title = name;
        this.description = description;
        this.type = type;
        Load();
    }

    /// <summary>
    /// Stores only the progress fields (done, paid, current amount) through the nested memento, not
    /// the whole object.
    /// </summary>
    public override void Save()
    {
        AchivementSimpleMemnto memento = new AchivementSimpleMemnto() { idOfWeapon = id, isDone = isDone, rewardRecived = rewardRecived, currentAmount = currentAmount };
        string json = JsonUtility.ToJson(memento);
        DataPrefs.SaveJson(id, json);
    }

    public override void Load()
    {
        AchivementSimpleMemnto memento = new AchivementSimpleMemnto();
        string json = DataPrefs.LoadJson(id);
        // No saved JSON means a first run; saving the defaults now creates the record, so later
        // loads find it.
        if (!string.IsNullOrEmpty(json))
        {
            JsonUtility.FromJsonOverwrite(DataPrefs.LoadJson(id), memento);
            isDone = memento.isDone;
            rewardRecived = memento.rewardRecived;
            currentAmount = memento.currentAmount;
        }
        else
        {
            Save();
        }
        AddId();
    }

    protected override void AddId()
    {
        base.AddId();
        // Adds the title and description keys to the shared allIds text after the base
        // bookkeeping.
        allIds += title + System.Environment.NewLine;
        allIds += description + System.Environment.NewLine;
    }

    public BigInteger CurrentAmount
    {
        get
        {
            // Each read re-queries the live statistic and caches it, so the stored value is only
            // as fresh as the last read.
            currentAmount = GetCurrentAmount();
            return currentAmount;
        }

        private set
        {
            currentAmount = value;
        }
    }

    public AchivementSlot Wiev
    {
        get
        {
            return wiev;
        }

        set
        {
            wiev = value;
            // Each assignment adds this achievement to the controller list; PayReward removes it
            // again.
            AchivementController.inst.achivements.Add(this);
        }
    }

    public void Check()
    {
        // Nothing is left to do once the goal is both done and paid.
        if (rewardRecived && isDone)
            return;

        CurrentAmount = GetCurrentAmount();
        // Done is set once; later checks above the target skip MarkAsDone and its save.
        if (seekingAmount <= CurrentAmount && !isDone)
        {
            MarkAsDone();
        }
    }

    public BigInteger GetCurrentAmount()
    {
        // A type with no branch below returns this default, so it cannot reach a positive target.
        BigInteger amount = new BigInteger();
        if (type == AchievementType.BeatZone)
        {
            amount = BigInt.Create(User.instance.MaxZone);
        }

        if (type == AchievementType.MonstersKills)
        {
            amount = BigInt.Create(User.instance.MonstersKilled);
        }

        if (type == AchievementType.Gold)
        {
            amount = User.instance.Money.Amount;
        }

        if (type == AchievementType.GoldCumulative)
        {
            amount = User.instance.Money.sumAmount;
        }

        if (type == AchievementType.LevelUpsWeapon)
        {
            amount = BigInt.Create(User.instance.TotalLevelUps);
        }

        if (type == AchievementType.ClicksInOneSecond)
        {
            amount = BigInt.Create(ClickController.inst.clickPersecond);
        }

        if (type == AchievementType.ClicksCumulative)
        {
            amount = BigInt.Create(User.instance.TotalClicks);
        }

        if (type == AchievementType.BossKills)
        {
            amount = BigInt.Create(User.instance.BosesKills);
        }

        if (type == AchievementType.DpsReach)
        {
            amount = User.instance.Dps;
        }
        if (type == AchievementType.UpgradesWeapon)
        {
            amount = BigInt.Create(User.instance.TotalUpgrades);
        }
        return amount;
    }

    private void MarkAsDone()
    {
        isDone = true;
        Save();
    }

    public void PayReward()
    {
        // Pays, marks paid and saves in that order; the done and paid flags are not checked here.
        reward.Payout();
        rewardRecived = true;
        Save();
        // The gem alert appears only when the reward's gems differ from the value BigInt.Create()
        // returns.
        if (reward.Gems != BigInt.Create())
        {
            PopUpManager.instance.CreateNewAlert("+kartinka=0" + reward.Gems.ToString());
        }
        AchivementController.inst.achivements.Remove(this);
    }

    /// <summary>
    /// Persisted shape: the id is stored under idOfWeapon, and the other three fields copy the
    /// owner's progress.
    /// </summary>
    public class AchivementSimpleMemnto
    {
        public string idOfWeapon;
        public bool isDone;
        public bool rewardRecived;
        public BigInteger currentAmount;
    }
}
