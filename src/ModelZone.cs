/*
 * Describes one zone's monsters: their HP, their reward and a pool of monster views. Progress
 * (opened, passed, counted passes) is saved under zone plus level. PassNextMonstor counts a pass
 * and opens the zone's slot on the first one. Once passes exceed the required amount it marks the
 * zone passed, then moves to the next zone when auto progress is on, possibly after an ad.
 * Otherwise it loads another monster, and an unbeaten boss zone reuses the same monster and skin.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// A class describing monster generation and viveow
/// </summary>
public class ModelZone : Model
{
    /// <summary>
    /// The zone is passed only when monstorCount exceeds this, so 10 needs an 11th counted pass and
    /// a boss zone's 1 needs 2.
    /// </summary>
    public int monstorsAmount = 10; //after it amount of monstor porposed boss levels

    public string name;

    public int lvl;

    public BigInteger monstorsHp;

    public Reward rewardForEachMonstor;

    public bool bossLevel;

    public bool isOpened;

    public bool zoneIsPassed;

    public int monstorCount;

    public ModelMonstor currentMonstor;

    /// <summary>
    /// Not serialized, so the monster pool never goes into the zone's save.
    /// </summary>
    [System.NonSerialized]
    public List<Monstor> listOfModels = new List<Monstor>();

    public Locations location = Locations.Forest;

    public enum Locations
    {
        Desert,
        Forest,
    }

    /// <summary>
    /// Construcrs
    /// </summary>
    /// <param name="name">name</param>
    /// <param name="lvl">zone level</param>
    /// <param name="monstorsHp">generated hp</param>
    /// <param name="rewardForEachMonstor">reward for kill</param>
    /// <param name="bossLevel">boss or not</param>
    /// <param name="listOfModels">monstors to pick from</param>
    /// <param name="location">zone location</param>
    public ModelZone(string name, int lvl, BigInteger monstorsHp, Reward rewardForEachMonstor, bool bossLevel, List<Monstor> listOfModels, Locations location)
    {
        this.name = name;
        this.lvl = lvl;
        this.monstorsHp = monstorsHp;
        this.rewardForEachMonstor = rewardForEachMonstor;
        this.listOfModels = listOfModels;
        this.bossLevel = bossLevel;
        this.location = location;
        // The save key depends only on the level: level 3 saves under zone3.
        id = "zone" + lvl;

        if (this.bossLevel)
        {
            // Set before Load, and a saved monstorsAmount value overwrites it, since Load fills
            // public fields from JSON.
            monstorsAmount = 1;
        }

        Load();

        // Only zones saved as opened get a slot here; the others get one on their first counted
        // pass.
        if (isOpened)
        {
            ZonesList.instance.CreateSlot(this);
        }
    }

    protected override void AddId()
    {
        base.AddId();
        allIds += name + System.Environment.NewLine;
    }

    private ModelMonstor GetRandomMonstor()
    {
        // With int bounds the upper limit is excluded, so every index in the pool can be picked.
        int rand = UnityEngine.Random.Range(0, listOfModels.Count);
        Monstor monstor = listOfModels[rand];
        // A fresh pick gets skin index -1; the same-monster path copies the previous skin instead.
        monstor.SkinIndex = -1;

        Debug.Log("GetRandomMonstor" + listOfModels[0].name);
        currentMonstor = new ModelMonstor(rewardForEachMonstor, monstorsHp, monstor);
        return currentMonstor;
    }

    private ModelMonstor GetSameMonstor()
    {
        int indexSkin = currentMonstor.View.SkinIndex;
        Debug.Log("GetSameMonstor");
        if (currentMonstor == null)
        {
            return GetRandomMonstor();
        }

        // Finds the previous monster's view in the pool and reuses it with the same skin, so a
        // boss retry looks the same.
        Monstor m = listOfModels[listOfModels.IndexOf( currentMonstor.View)]; 
        m.SkinIndex = indexSkin;
        currentMonstor = new ModelMonstor(rewardForEachMonstor, monstorsHp, m);
        return currentMonstor;
    }

    public void PassNextMonstor()
    {
        PassNextMonstor(true);
    }

    /// <summary>
    /// Account next monstor to previos
    /// Count how many is passed
    /// Check if there are many kills and if so, create more button from <see cref="ViewZone"/>
    /// Check if zone is passed is true
    /// </summary>
    public void PassNextMonstor(bool lastMonstorPassed)
    {
        if (lastMonstorPassed)
        {
            // Only a passed monster counts; false just reloads a monster without progress.
            monstorCount++;
            if (!isOpened)
            {
                isOpened = true;
                ZonesList.instance.CreateSlot(this);
            }
        }
        // zoneIsPassed latches, so the update event fires once per zone.
        if (!zoneIsPassed && monstorCount > monstorsAmount)
        {
            zoneIsPassed = true;
            OnValueUpdate();
        }
        // Saved before the monster or zone changes below.
        Save();

        if (zoneIsPassed && ZonesList.instance.AutoProgress)
        {
            if (bossLevel)
            {
                // Boss zones and regular zones each check their own remote flag before showing an
                // ad.
                if (RemoteSettings.GetBool("showAdsAfterBossLevels"))
                {
                    UnityAds.insatance.ShowRewardedAd(new Reward(FirstImp.instance.OnStartShowAdsThenPopUpMoreAdsCallback), "video");
                }
            }
            else
            {
                if (RemoteSettings.GetBool("showAdsAfterNewZone"))
                {
                    UnityAds.insatance.ShowRewardedAd(new Reward(FirstImp.instance.OnStartShowAdsThenPopUpMoreAdsCallback), "video");
                }
            }

            ZonesList.instance.SwitchToTheNextZoneIfPossible();

            // The message is read from the zone that is current after the switch.
            PopUpManager.instance.CreateNewNotification(ZonesList.instance.GetCurrentZone().bossLevel ? "Boss" : I2.Loc.ScriptLocalization.Get("r/popup_new_zone"));
        }
        else if (bossLevel && !zoneIsPassed)
        {
            // An unbeaten boss is reloaded as the same monster when one exists.
            if (currentMonstor != null)
            {
                ZonesList.instance.LoadMonstor(GetSameMonstor(), true);
            }
            else
            {
                ZonesList.instance.LoadMonstor(GetRandomMonstor());
            }
        }
        else
        {
            ZonesList.instance.LoadMonstor(GetRandomMonstor());
        }
    }
}
