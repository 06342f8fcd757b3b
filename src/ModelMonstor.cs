/*
 * Holds one monster's reward, hit points and optional timer, linked to its view. SetDamage lowers
 * HP only while it is positive, shows the hit on the view and checks for death. The first time HP
 * drops below 1, OnDeath pays the reward, plays the view's death and counts the kill, plus a boss
 * kill in a boss zone. When the view's death delay ends, OnWiewDeathDelayEnd asks the zone list
 * for the next monster.
 */
using System.Numerics;
using UnityEngine;

public class ModelMonstor : Model
{
    public delegate void MonstorDeathDelegate();

    public delegate void MonstorDemageDelegate(BigInteger demage);

    private Reward reward;
    private BigInteger hp;

    /// <summary>
    /// Time that player put on monstor. if timer< than 0 it mean monstor 
    /// unkillable and no losing system
    /// </summary>
    private float timer;

    private Monstor view;

    public ModelMonstor(Reward reward, BigInteger hp, Monstor view, float timer)
    {
        this.reward = reward;
        this.hp = hp;
        this.timer = timer;
        if (view == null)
        {
            Debug.Log("view is null");
        }
        this.view = view;
        view.model = this;
    }

    public ModelMonstor(Reward reward, BigInteger hp, Monstor view) : this(reward, hp, view, -1)
    {
    }

    public ModelMonstor(int reward, int hp, Monstor view, float timer)
    {
        // Int values pass through their decimal text to become BigInteger values.
        this.reward = new Reward(new BigInteger(reward.ToString(), 10));
        this.hp = new BigInteger(hp.ToString(), 10);
        this.timer = timer;
        this.view = view;
    }

    public ModelMonstor(int reward, int hp, Monstor view) : this(reward, hp, view, -1)
    {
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

    public BigInteger Hp
    {
        get
        {
            return hp;
        }

        set
        {
            hp = value;
        }
    }

    public float Timer
    {
        get
        {
            return timer;
        }

        set
        {
            timer = value;
        }
    }

    public Monstor View
    {
        get
        {
            return view;
        }

        private set
        {
            view = value;
        }
    }

    public virtual void SetDamage(BigInteger demage, Demage demageType)
    {
        // Hits on a monster already at 0 or below are ignored, so overkill is not applied again.
        if (Hp > 0)
        {
            Hp -= demage;
            view.SetDamage(demage, demageType);
            DeathCheck();
        }
    }

    protected virtual void DeathCheck()
    {
        // isDead makes death fire only once: HP 5 hit for 7 gives -2 and a death, and a later
        // ForceKill sets 0 but pays nothing more.
        if (Hp < 1 && !isDead)
        {
            OnDeath();
        }
    }

    public virtual void ForceKill()
    {
        // Zeroing HP and then checking reuses the normal death path, so the reward is paid as for
        // a kill.
        Hp = 0;
        DeathCheck();
    }

    protected virtual void OnDeath()
    {
        isDead = true;
        Reward.Payout();
        view.OnDeath();
        User.instance.MonstersKilled++;

        if (ZonesList.instance.GetCurrentZone().bossLevel)
        {
            User.instance.BosesKills++;
        }
    }

    protected virtual void LoadNext()
    {
        ZonesList.instance.LoadNextMonstor();
    }

    public void OnWiewDeathDelayEnd()
    {
        LoadNext();
    }

    private bool isDead;
}
