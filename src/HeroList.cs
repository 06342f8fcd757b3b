/*
 * Builds the fixed catalogue of slime heroes and their skill entries as data objects. HeroModels
 * creates one ModelSkill array per hero. Each entry pairs a skill key, an integer (10, 25, 50, 75,
 * 100 or 125), a number written as a string and a Reward. Each array is then wrapped in a
 * ModelWeaponUnitHero with the hero key, two more numeric strings and two text keys. Nothing is
 * cached: every call allocates the whole set again and returns a fresh array, so callers wanting a
 * stable set should keep the result.
 */
using UnityEngine;

/// <summary>
/// Holds no state of its own, so the static instance and any object made with the public
/// constructor behave identically.
/// </summary>
public class HeroList
{

	/// <summary>
	/// Shared object created when the class is first initialised; the public constructor still
	/// allows other instances.
	/// </summary>
	public static readonly HeroList instance = new HeroList();
	public HeroList()
	{
	}
	/// <summary>
	/// Returns seventeen heroes in a new array. Within each table the skill strings keep one ratio
	/// to the first skill: 2.5x at 25, 10x at 50, 80x at 75, 800x at 100 and 4000x at 125. For red
	/// slime, 500 gives 1250, 5000, 40000 and 4.00E+05.
	/// </summary>
	public ModelWeaponUnitHero[] HeroModels()
	{
		
		// Writes to the Unity console on every call, so calling this from a per-frame path fills
		// the log.
		Debug.Log("HeroList");
		// Reward is built through different constructor overloads across these tables: an int, a
		// float such as 0.5f, a double such as 25d, a MagicType, or two BigInt.Create() values
		// followed by two ints. Which overload runs depends only on the literal's type, so
		// changing 100 to 100f selects a different constructor.
		ModelSkill[] rsmodelSkills = {
			new ModelSkill("red_slime_skill_0", 10,"500",new Reward(100)),
			new ModelSkill("red_slime_skill_1", 25,"1250",new Reward(100)),
			new ModelSkill("red_slime_skill_2", 50,"5000",new Reward(100)),
			new ModelSkill("red_slime_skill_3", 75,"40000",new Reward(150)),
			new ModelSkill("red_slime_skill_4", 100,"4.00E+05",new Reward(0.5f))
		};
		// Six entries, as in the red rabbit and purple hair tables; the sixth, at 125, is
		// 1.00E+07, which is 4000 times the first value of 2500.
		ModelSkill[] gsmodelSkills = {
			new ModelSkill("green_slime_skill_0", 10,"2500",new Reward(100)),
			new ModelSkill("green_slime_skill_1", 25,"6250",new Reward(100)),
			new ModelSkill("green_slime_skill_2", 50,"25000",new Reward(100)),
			new ModelSkill("green_slime_skill_3", 75,"2.00E+05",new Reward(MagicType.Powersurge)),
			new ModelSkill("green_slime_skill_4", 100,"2.00E+06",new Reward(0.5f)),
			new ModelSkill("green_slime_skill_5", 125,"1.00E+07",new Reward(150f))

		};
		// Only four entries; tables here hold four to six skills, so code reading them cannot
		// assume a fixed length.
		ModelSkill[] ysmodelSkills = {
			new ModelSkill("yellow_slime_skill_0", 10,"10000",new Reward(100)),
			new ModelSkill("yellow_slime_skill_1", 25,"25000",new Reward(100)),
			new ModelSkill("yellow_slime_skill_2", 50,"1.00E+05",new Reward(100)),
			new ModelSkill("yellow_slime_skill_3", 75,"8.00E+05",new Reward(150))
		};
		// The level-75 entry uses the BigInt overload with 25, the same form the croco table below
		// uses with 20 for its first four skills.
		ModelSkill[] bsmodelSkills = {
			new ModelSkill("black_slime_skill_0", 10,"40000",new Reward(100)),
			new ModelSkill("black_slime_skill_1", 25,"1.00E+05",new Reward(100)),
			new ModelSkill("black_slime_skill_2", 50,"4.00E+05",new Reward(100)),
			new ModelSkill("black_slime_skill_3", 75,"3.20E+06",new Reward(BigInt.Create(),BigInt.Create(),25, 0)),
			new ModelSkill("black_slime_skill_4", 100,"3.20E+07",new Reward(0.5f))
		};
		ModelSkill[] csmodelSkills = {
			new ModelSkill("croco_slime_skill_0", 10,"2.00E+05",new Reward(BigInt.Create(),BigInt.Create(),20, 0)),
			new ModelSkill("croco_slime_skill_1", 25,"5.00E+05",new Reward(BigInt.Create(),BigInt.Create(),20, 0)),
			new ModelSkill("croco_slime_skill_2", 50,"2.00E+06",new Reward(BigInt.Create(),BigInt.Create(),20, 0)),
			new ModelSkill("croco_slime_skill_3", 75,"1.60E+07",new Reward(BigInt.Create(),BigInt.Create(),20, 0)),
			new ModelSkill("croco_slime_skill_4", 100,"1.60E+08",new Reward(0.5f))
		};
		ModelSkill[] osmodelSkills = {
			new ModelSkill("orange_slime_skill_0", 10,"1.00E+06",new Reward(100)),
			new ModelSkill("orange_slime_skill_1", 25,"2.50E+06",new Reward(100)),
			new ModelSkill("orange_slime_skill_2", 50,"1.00E+07",new Reward(100)),
			new ModelSkill("orange_slime_skill_3", 75,"8.00E+07",new Reward(150))
		};
		// Named csmodelSkills2 because csmodelSkills is already taken; the return statement pairs
		// it with corgi_slime, not croco.
		ModelSkill[] csmodelSkills2 = {
			new ModelSkill("corgi_slime_skill_0", 10,"4.00E+06",new Reward(100)),
			new ModelSkill("corgi_slime_skill_1", 25,"1.00E+07",new Reward(100)),
			new ModelSkill("corgi_slime_skill_2", 50,"4.00E+07",new Reward(100)),
			new ModelSkill("corgi_slime_skill_3", 75,"3.20E+08",new Reward(BigInt.Create(),BigInt.Create(),25, 0))
		};
		ModelSkill[] ssmodelSkills = {
			new ModelSkill("piggy_slime_skill_0", 10,"2.50E+07",new Reward(100)),
			new ModelSkill("piggy_slime_skill_1", 25,"6.25E+07",new Reward(100)),
			new ModelSkill("piggy_slime_skill_2", 50,"2.50E+08",new Reward(100)),
			new ModelSkill("piggy_slime_skill_3", 75,"2.00E+09",new Reward(150))
		};
		// The only table whose rewards step from 100 up to 125 and back to 100 at its last entry.
		ModelSkill[] pmodelSkills = {
			new ModelSkill("panda_slime_skill_0", 10,"1.50E+08",new Reward(100)),
			new ModelSkill("panda_slime_skill_1", 25,"3.75E+08",new Reward(125)),
			new ModelSkill("panda_slime_skill_2", 50,"1.50E+09",new Reward(125)),
			new ModelSkill("panda_slime_skill_3", 75,"1.20E+10",new Reward(125)),
			new ModelSkill("panda_slime_skill_4", 100,"1.20E+11",new Reward(100))
		};
		ModelSkill[] smodelSkills = {
			new ModelSkill("rabbit_slime_skill_0", 10,"1.00E+09",new Reward(100)),
			new ModelSkill("rabbit_slime_skill_1", 25,"2.50E+09",new Reward(100)),
			new ModelSkill("rabbit_slime_skill_2", 50,"1.00E+10",new Reward(100)),
			new ModelSkill("rabbit_slime_skill_3", 75,"8.00E+10",new Reward(150))
		};
		// rsmodelSkills2 belongs to black_rabbit_slime, while rsmodelSkills is red slime's table.
		ModelSkill[] rsmodelSkills2 = {
			new ModelSkill("black_rabbit_slime_skill_0", 10,"8.00E+09",new Reward(100)),
			new ModelSkill("black_rabbit_slime_skill_1", 25,"2.00E+10",new Reward(100)),
			new ModelSkill("black_rabbit_slime_skill_2", 50,"8.00E+10",new Reward(100)),
			new ModelSkill("black_rabbit_slime_skill_3", 75,"6.40E+11",new Reward(100)),
			new ModelSkill("black_rabbit_slime_skill_4", 100,"6.40E+12",new Reward(150))
		};
		// 1.63E+11 at 25 is 6.50E+10 times 2.5, which is 1.625E+11, rounded to three significant
		// figures; raccoon's 1.13E+13 is rounded the same way.
		ModelSkill[] brsmodelSkills = {
			new ModelSkill("blue_rabbit_slime_skill_0", 10,"6.50E+10",new Reward(100)),
			new ModelSkill("blue_rabbit_slime_skill_1", 25,"1.63E+11",new Reward(100)),
			new ModelSkill("blue_rabbit_slime_skill_2", 50,"6.50E+11",new Reward(100)),
			new ModelSkill("blue_rabbit_slime_skill_3", 75,"5.20E+12",new Reward(150)),
			new ModelSkill("blue_rabbit_slime_skill_4", 100,"5.20E+13",new Reward(MagicType.TheDarkRitual))
		};
		ModelSkill[] rmodelSkills = {
			new ModelSkill("red_rabbit_slime_skill_0", 10,"5.00E+11",new Reward(BigInt.Create(),BigInt.Create(),25, 0)),
			new ModelSkill("red_rabbit_slime_skill_1", 25,"1.25E+12",new Reward(100)),
			new ModelSkill("red_rabbit_slime_skill_2", 50,"5.00E+12",new Reward(100)),
			new ModelSkill("red_rabbit_slime_skill_3", 75,"4.00E+13",new Reward(150)),
			new ModelSkill("red_rabbit_slime_skill_4", 100,"4.00E+14",new Reward(150)),
			new ModelSkill("red_rabbit_slime_skill_5", 125,"2.00E+15",new Reward(MagicType.Energize))
		};
		// csmodelSkills3 is paired with raccoon_slime in the return statement.
		ModelSkill[] csmodelSkills3 = {
			new ModelSkill("raccoon_slime_skill_0", 10,"4.50E+12",new Reward(100)),
			new ModelSkill("raccoon_slime_skill_1", 25,"1.13E+13",new Reward(100)),
			new ModelSkill("raccoon_slime_skill_2", 50,"4.50E+13",new Reward(100)),
			new ModelSkill("raccoon_slime_skill_3", 75,"3.60E+14",new Reward(150)),
			new ModelSkill("raccoon_slime_skill_4", 100,"3.60E+15",new Reward(0.5f))
		};
		// The first four rewards use the double overload (25d) rather than the int values found in
		// most other tables.
		ModelSkill[] phmodelSkills = {
			new ModelSkill("purple_hair_slime_skill_0", 10,"4.00E+13",new Reward(25d)),
			new ModelSkill("purple_hair_slime_skill_1", 25,"1.00E+14",new Reward(25d)),
			new ModelSkill("purple_hair_slime_skill_2", 50,"4.00E+14",new Reward(25d)),
			new ModelSkill("purple_hair_slime_skill_3", 75,"3.20E+15",new Reward(25d)),
			new ModelSkill("purple_hair_slime_skill_4", 100,"3.20E+16",new Reward(MagicType.GoldenClicks)),
			new ModelSkill("purple_hair_slime_skill_5", 125,"1.60E+17",new Reward(0.5f))
		};
		ModelSkill[] rhmodelSkills = {
			new ModelSkill("rose_hair_slime_skill_0", 10,"3.60E+14",new Reward(100)),
			new ModelSkill("rose_hair_slime_skill_1", 25,"9.00E+14",new Reward(100)),
			new ModelSkill("rose_hair_slime_skill_2", 50,"3.60E+15",new Reward(100)),
			new ModelSkill("rose_hair_slime_skill_3", 75,"2.88E+16",new Reward(150)),
			new ModelSkill("rose_hair_slime_skill_4", 100,"2.88E+17",new Reward(MagicType.SuperClicks))
		};
		ModelSkill[] ghmodelSkills = {
			new ModelSkill("green_hair_slime_skill_0", 10,"3.20E+15",new Reward(125)),
			new ModelSkill("green_hair_slime_skill_1", 25,"8.00E+15",new Reward(125)),
			new ModelSkill("green_hair_slime_skill_2", 50,"3.20E+16",new Reward(125)),
			new ModelSkill("green_hair_slime_skill_3", 75,"2.56E+17",new Reward(MagicType.Reload))
		};
		// Each hero's first skill string is ten times the hero's second argument: red slime's 50
		// gives 500, and green hair's 3.200e14 gives 3.20E+15. The numeric strings mix plain
		// digits, uppercase E+ and lowercase e notation, and both numeric arguments rise along
		// this order from red slime to green hair slime.
		return new ModelWeaponUnitHero[] {
			new ModelWeaponUnitHero("red_slime","50","5","red_slime_title","red_slime_desc",rsmodelSkills),
			new ModelWeaponUnitHero("green_slime","250","22","green_slime_title","red_slime_desc",gsmodelSkills),
			new ModelWeaponUnitHero("yellow_slime","1000","74","yellow_slime_title","red_slime_desc",ysmodelSkills),
			new ModelWeaponUnitHero("black_slime","4000","245","black_slime_title","red_slime_desc",bsmodelSkills),			
			new ModelWeaponUnitHero("croco_slime","20000","976","croco_slime_title","red_slime_desc",csmodelSkills),
			new ModelWeaponUnitHero("orange_slime","1.000e5","3725","orange_slime_title","red_slime_desc",osmodelSkills),			
			new ModelWeaponUnitHero("corgi_slime","4.000e5","10859","corgi_slime_title","red_slime_desc",csmodelSkills2),			
			new ModelWeaponUnitHero("piggy_slime","2.500e6","47143","piggy_slime_title","red_slime_desc",ssmodelSkills),			
			new ModelWeaponUnitHero("panda_slime","1.500e7","1.869e5","panda_slime_title","red_slime_desc",pmodelSkills),
			new ModelWeaponUnitHero("ribbit_slime","1.000e8","7.820e5","ribbit_slime_title","red_slime_desc",smodelSkills),			
			new ModelWeaponUnitHero("black_rabbit_slime","8.000e8","3.721e6","black_rabbit_slime_title","red_slime_desc",rsmodelSkills2),			
			new ModelWeaponUnitHero("blue_rabbit_slime","6.500e9","1.701e7","blue_rabbit_slime_title","red_slime_desc",brsmodelSkills),			
			new ModelWeaponUnitHero("red_rabbit_slime","5.000e10","6.948e7","red_rabbit_slime_title","red_slime_desc",rmodelSkills),			
			new ModelWeaponUnitHero("raccoon_slime","4.500e11","4.607e8","raccoon_slime_title","red_slime_desc",csmodelSkills3),			
			new ModelWeaponUnitHero("purple_hair_slime","4.000e12","3.017e9","purple_hair_slime_title","red_slime_desc",phmodelSkills),			
			new ModelWeaponUnitHero("rose_hair_slime","3.600e13","2.000e10","rose_hair_slime_title","red_slime_desc",rhmodelSkills),			
			new ModelWeaponUnitHero("green_hair_slime","3.200e14","1.310e11","green_hair_slime_title","red_slime_desc",ghmodelSkills)			
		};
		
	}

}
