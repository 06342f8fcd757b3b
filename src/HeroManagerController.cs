/*
 * Sets up the player's starting click weapon and hero roster when the scene starts, then feeds
 * frame time into the user's automatic damage every frame. Start builds seven skills for the
 * weapon "hero_dpc_first" and registers them with User.instance, then appends the heroes from
 * HeroList. GenerateSkillAray is a helper that builds skill arrays from parallel lists.
 */
using System.Collections.Generic;
using UnityEngine;
using I2.Loc;

public class HeroManagerController : MonoBehaviour {

    private float oneSecondTimer = -1;

    // Use this for initialization
    void Start () {
        
        // The skill ids follow the pattern weapon id plus "_skill_" plus index, the same pattern
        // GenerateSkillAray produces.
        ModelSkill[] skils = new ModelSkill[] {
            new ModelSkill (
                "hero_dpc_first_skill_0",
                10, 
                "100", 
                new Reward(100)
                ),
            new ModelSkill (
                "hero_dpc_first_skill_1", 
                25, 
                "250",
                new Reward(MagicType.Clickstorm)
            ),
            new ModelSkill (
                "hero_dpc_first_skill_2", 
                50, 
                "1000", 
                new Reward(100)
                ),
            new ModelSkill (
                "hero_dpc_first_skill_3", 
                75, 
                "8000", 
                new Reward(100)
                ),
            new ModelSkill (
                "hero_dpc_first_skill_4", 
                100, 
                "80000", 
                new Reward(150)
                ),
            new ModelSkill (
                "hero_dpc_first_skill_5", 
                125, 
                "4.00E+05", 
                new Reward(200)
                ),
            new ModelSkill (
                "hero_dpc_first_skill_6", 
                150, 
                "4.00E+06", 
                new Reward(250)
                ),
        };
        // The title and description keys are the weapon id with "_title" and "_title_description"
        // appended, and the weapon carries the skills built above.
        User.instance.clicks.Add(
            new ModelWeaponUnitClick(
            "hero_dpc_first", 
            BigInt.Create(10), 
            BigInt.Create(10), 
            BigInt.Create(3),
            0,
            "hero_dpc_first_title", 
            "hero_dpc_first_title_description", 
            skils));

        #region add all heroes

        // AddRange appends, so any heroes already in the list stay.
        User.instance.heroes.AddRange(HeroList.instance.HeroModels());

        #endregion
    }
	
	// Update is called once per frame
	void Update () {
        // Unscaled delta time keeps automatic damage running at real-time speed whatever
        // Time.timeScale is set to.
        User.instance.AutoDemagePerUpdate(Time.unscaledDeltaTime);
    }

    /// <summary>
    /// levelsToActive and rewards are parallel lists, so rewards needs at least as many items. For
    /// example, weaponId "x" with levels [10, 25] yields ids "x_skill_0" and "x_skill_1", built
    /// with the three-argument ModelSkill constructor.
    /// </summary>
    private ModelSkill[] GenerateSkillAray (string weaponId, List<int> levelsToActive, List<Reward> rewards) {
        List<ModelSkill> result = new List<ModelSkill>();
        for (int i = 0; i < levelsToActive.Count; i++) {
            result.Add(
                new ModelSkill(
                    weaponId + "_skill_" + i.ToString (),
                     levelsToActive[i],
                    rewards[i]
                    ));
        }

        return result.ToArray();
    }
}
