/*
 * Shows the zone strip (previous, current, next), zone and monster info, and the monster health
 * bar. SetValues picks which of the three slots appear from the current zone's level, and runs
 * again whenever that zone raises OnValUpdate. Update refreshes the monster count, name and HP
 * each frame. In per-second damage mode it smooths the bar by subtracting damage built up between
 * DPS ticks, and the user's per-second event resets that buildup.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class WiewLevels : MonoBehaviour {
    public static WiewLevels instance;
    public LevelInfoSlotWiew priv;
    public LevelInfoSlotWiew current;
    public LevelInfoSlotWiew next;
    public TextPic zoneInfo;
    public TextPic monstorCountInfo;
    public TextPic monstorDescription;
    public TextPic monstorHealth;
    public Slider monsterHeathProgressbar;
    public float shortHp;
    public float firstFiveDighetsOfMonstorsHp;
    private BigInteger privFrameHp = new BigInteger();
    private float fakeDemageBar;
    private float fakeDemageHp;
    private ModelZone currentZone;

    private void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start () {
        // The smoothing accumulators are zeroed each time the user raises its per-second damage
        // event.
        User.instance.OnDemegePerSec += ClearFakeBarDeamge;
        // Inspector references are replaced by the shared WievElements ones, so any assigned in
        // the scene are overridden.
        monstorDescription = WievElements.inst.monstorNameAndLevel;
        monstorHealth = WievElements.inst.monstorHP;
        monsterHeathProgressbar = WievElements.inst.monstorHPSlider;
    }

    private void ClearFakeBarDeamge()
    {
        fakeDemageBar = 0;
        fakeDemageHp = 0;
    }

    public void SetValues()
    {
        currentZone = ZonesList.instance.GetCurrentZone();
        // The first zone has no previous slot, and the last (level equal to ZonesAmount) has no
        // next; every other zone shows all three. Example: level 3 of 10 shows zones 2, 3 and 4.
        if (currentZone.lvl == 1)
        {
            priv.HideZone();
            next.ShowZone();
            current.ShowZone();
            var zoneNext = ZonesList.instance.GetZoneByLevel(currentZone.lvl + 1);

            next.Init(zoneNext);
            current.Init(currentZone);
        }
        else if (currentZone.lvl == ZonesList.instance.ZonesAmount)
        {
            priv.ShowZone();
            next.HideZone();
            current.ShowZone();
            var zonePriv = ZonesList.instance.GetZoneByLevel(currentZone.lvl - 1);

            priv.Init(zonePriv);
            current.Init(currentZone);
        }
        else
        {
            priv.ShowZone();
            next.ShowZone();
            current.ShowZone();
            var zonePriv = ZonesList.instance.GetZoneByLevel(currentZone.lvl - 1);
            var zoneNext = ZonesList.instance.GetZoneByLevel(currentZone.lvl + 1);
            priv.Init(zonePriv);
            next.Init(zoneNext);
            current.Init(currentZone);
        }

        // ReInitValues removes this handler before calling SetValues again, so it stays attached
        // once.
        currentZone.OnValUpdate += ReInitValues;
        zoneInfo.text = I2.Loc.ScriptLocalization.Get("r/text_zone_forest") + " " + I2.Loc.ScriptLocalization.Get("r/text_lvl") + " " + currentZone.lvl.ToString();

        if (ZonesList.currentMonstor != null)
        {
            monstorDescription.text = ZonesList.currentMonstor.name + ", Lvl " + currentZone.lvl.ToString();
        }
    }

    private void ReInitValues()
    {
        currentZone.OnValUpdate -= ReInitValues;
        SetValues();
    }
	
	void Update () {
        // Relies on SetValues having set currentZone before the first frame.
        if (currentZone.currentMonstor == null) return;

        // The kill counter is hidden on boss levels and in zones already passed.
        if (currentZone.bossLevel || currentZone.zoneIsPassed)
        {
            monstorCountInfo.gameObject.SetActive(false);
        }
        else
        {
            if (!monstorCountInfo.gameObject.activeInHierarchy) monstorCountInfo.gameObject.SetActive(true);
            monstorCountInfo.text = currentZone.monstorCount.ToString() + "/" + currentZone.monstorsAmount.ToString();
        }

        if (ZonesList.currentMonstor != null)
        {
            monstorDescription.text = 
                I2.Loc.ScriptLocalization.Get("r/" + ZonesList.currentMonstor.modelId.ToString()) + ", " +
                I2.Loc.ScriptLocalization.Get("r/text_lvl") +" "+ currentZone.lvl;
        }

        // HP as a share of the zone's monster HP, computed by BigInt.GetPersnet.
        float persnetHp = BigInt.GetPersnet(currentZone.monstorsHp, currentZone.currentMonstor.Hp);
        var formatString = string.Empty;
        if (User.instance.autoDemageType == User.AutoDemageType.PerSecond)
        {
            float frameDemage = 0f;
            // Projects one DPS tick: the share lost if DPS hit now, scaled by frame time, builds
            // up in fakeDemageBar. Example: a drop from 80 to 60 over a 0.1 s frame adds 2.
            BigInteger currentFrameHp = currentZone.currentMonstor.Hp - User.instance.Dps;
            frameDemage = BigInt.GetPersnet(currentZone.monstorsHp, currentFrameHp);
            frameDemage = persnetHp - frameDemage;
            // Unscaled time keeps the bar moving while Time.timeScale is zero.
            fakeDemageBar += frameDemage * Time.unscaledDeltaTime;
            persnetHp -= fakeDemageBar;

            float dps = float.Parse(User.instance.Dps.ToString());
            // The same projection in absolute HP: once the buildup reaches the stored HP, the
            // monster is killed at once rather than at the next tick.
            fakeDemageHp += dps * Time.unscaledDeltaTime;
            float currenthealth = float.Parse(currentZone.currentMonstor.Hp.ToString());

            float remainingHealth = (currenthealth - fakeDemageHp);
            if (remainingHealth <= 0)
            {
                currentZone.currentMonstor.ForceKill();
                remainingHealth = 0;
            }
        }
                
        // Clamped at zero, since subtracting fakeDemageBar can push the share below zero.
        monsterHeathProgressbar.value = persnetHp > 0 ? persnetHp : 0;
        if (formatString == string.Empty)
        {
            // Shows the real stored HP, not the smoothed value, and "0 HP" when it is not
            // positive.
            monstorHealth.text = (currentZone.currentMonstor.Hp > 0) ? currentZone.currentMonstor.Hp.ToStringWithCommas()+ " HP" : "0 HP";
        }
        else
        {
            monstorHealth.text = formatString;
        }
    }

}
