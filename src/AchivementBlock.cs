/*
 * Groups achievements in order under one id and links each back to this block after loading. A
 * slot is given the first achievement that is not both done and paid, or the last one once all are
 * finished.
 */
using System.Collections.Generic;
using UnityEngine;

public class AchivementBlock : Model
{
    public List<AchivementSimple> achivements;

    public AchivementBlock(string id, List<AchivementSimple> achivements)
    {
        this.achivements = achivements;
        this.id = id;
        Load();

        foreach (AchivementSimple item in achivements)
        {
            item.block = this;
        }
    }

    public void InitNextAchivent(AchivementSlot wiew)
    {
        wiew.Init(GetCurrentAchivenet());
    }

    public AchivementSimple GetCurrentAchivenet()
    {
        for (int i = 0; i < achivements.Count; i++)
        {
            if (!achivements[i].isDone || !achivements[i].rewardRecived)
            {
                return achivements[i];
            }
        }

        return achivements[achivements.Count - 1];
    }
}
