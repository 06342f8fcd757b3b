/*
 * Maps game identifiers and enum values to sprites for the UI. One instance stores itself in the
 * static instance field during Awake and loads a sprite sheet into skillSprites, so the lookups
 * below work only after that Awake has run. Skill icons go through two tables: the skill id's
 * position in skillIds, folded down to at most 49, picks an entry in iconsIdsForSkills, and that
 * entry indexes notGuys. Ruby shop, magic, achievement and default pop-up images index
 * skillSprites at fixed offsets. Hero sprites come from guys by position in heroIds, or from
 * HeroImageFactory for click units.
 */
using System.Collections.Generic;
using UnityEngine;

public class ImageFactory : MonoBehaviour
{
    public static ImageFactory instance;

    public List<Sprite> skillSprites;
    
    public enum Images
    {
        RubiesOff,
    }

    /// <summary>
    /// Indexed directly by the integer value of an Images member, so the list order must follow the
    /// enum.
    /// </summary>
    public List<Sprite> sprites = new List<Sprite>();

    public string[] heroIds =
    {
        "hero_dpc_first",
        "red_slime",
        "green_slime",
        "yellow_slime",
        "black_slime",
        "croco_slime",
        "orange_slime",
        "corgi_slime",
        "piggy_slime",
        "panda_slime",
        "ribbit_slime",
        "black_rabbit_slime",
        "blue_rabbit_slime",
        "red_rabbit_slime",
        "raccoon_slime",
        "purple_hair_slime",
        "rose_hair_slime",
        "green_hair_slime"
    };


    //sprite order, and id order must be the same
    public List<Sprite> guys;

    /// <summary>
    /// Indexed by a folded position in skillIds (0 to 49); each value is an index into notGuys.
    /// </summary>
    private int[] iconsIdsForSkills =
    {
        7, 18, 8, 16, 0, 1, 15, 20, 7, 18, 19, 22, 3, 4, 2, 10, 1, 18, 5, 9, 3, 11, 14, 20, 1,
        18, 21, 19, 16, 10, 8, 7, 4, 22, 18, 9, 5, 21, 0, 17, 12, 2, 7, 4, 20, 14, 19, 9, 15, 0,
        22, 7, 5, 16, 20, 1, 19, 0, 15, 13, 4, 12, 18, 2, 6, 8, 3, 17, 0, 1, 11, 12, 2, 15, 13,
        17, 10, 14, 4, 21, 11, 20, 12, 1, 15, 3, 17, 19, 5, 2, 8, 18, 14, 20, 1, 13, 17, 5, 4,
        8, 10, 19, 9, 7, 11, 14, 5, 21, 2, 18, 13, 20, 11, 14, 0, 5, 22, 2, 18, 15, 3, 13, 12,
        7, 19, 22, 18, 5, 8, 10, 16, 14, 1, 15, 17, 6, 5, 4, 19, 12, 0, 22, 8, 10, 3, 21, 15,
        11, 19, 20
    };

    public string[] skillIds =
    {
        "hero_dpc_first_skill_0",
        "hero_dpc_first_skill_2",
        "hero_dpc_first_skill_3",
        "hero_dpc_first_skill_4",
        "hero_dpc_first_skill_5",
        "hero_dpc_first_skill_6",
        "black_slime_skill_0",
        "black_slime_skill_1",
        "black_slime_skill_2",
        "black_slime_skill_3",
        "black_slime_skill_4",
        "black_rabbit_slime_skill_0",
        "black_rabbit_slime_skill_1",
        "black_rabbit_slime_skill_2",
        "black_rabbit_slime_skill_3",
        "black_rabbit_slime_skill_4",
        "blue_rabbit_slime_skill_0",
        "blue_rabbit_slime_skill_1",
        "blue_rabbit_slime_skill_2",
        "blue_rabbit_slime_skill_3",
        "corgi_slime_skill_0",
        "corgi_slime_skill_1",
        "corgi_slime_skill_2",
        "corgi_slime_skill_3",
        "croco_slime_skill_0",
        "croco_slime_skill_1",
        "croco_slime_skill_2",
        "croco_slime_skill_3",
        "croco_slime_skill_4",
        "green_hair_slime_skill_0",
        "green_hair_slime_skill_1",
        "green_hair_slime_skill_2",
        "green_slime_skill_0",
        "green_slime_skill_1",
        "green_slime_skill_2",
        "green_slime_skill_4",
        "green_slime_skill_5",
        "orange_slime_skill_0",
        "orange_slime_skill_1",
        "orange_slime_skill_2",
        "orange_slime_skill_3",
        "panda_slime_skill_0",
        "panda_slime_skill_1",
        "panda_slime_skill_2",
        "panda_slime_skill_3",
        "panda_slime_skill_4",
        "piggy_slime_skill_0_description",
        "piggy_slime_skill_1_description",
        "piggy_slime_skill_2_description",
        "piggy_slime_skill_3_description",
        "piggy_slime_skill_0",
        "piggy_slime_skill_1",
        "piggy_slime_skill_2",
        "piggy_slime_skill_3",
        "purple_hair_slime_skill_0",
        "purple_hair_slime_skill_1",
        "purple_hair_slime_skill_2",
        "purple_hair_slime_skill_3",
        "purple_hair_slime_skill_5",
        "rabbit_slime_skill_0",
        "rabbit_slime_skill_1",
        "rabbit_slime_skill_2",
        "rabbit_slime_skill_3",
        "raccoon_slime_skill_0",
        "raccoon_slime_skill_1",
        "raccoon_slime_skill_2",
        "raccoon_slime_skill_3",
        "raccoon_slime_skill_4",
        "red_slime_skill_0",
        "red_slime_skill_1",
        "red_slime_skill_2",
        "red_slime_skill_3",
        "red_slime_skill_4",
        "red_rabbit_slime_skill_0",
        "red_rabbit_slime_skill_1",
        "red_rabbit_slime_skill_2",
        "red_rabbit_slime_skill_3",
        "red_rabbit_slime_skill_4",
        "red_rabbit_slime_skill_5",
        "rose_hair_slime_skill_0",
        "rose_hair_slime_skill_1",
        "rose_hair_slime_skill_2",
        "rose_hair_slime_skill_3",
        "rose_hair_slime_skill_4",
        "yellow_slime_skill_0",
        "yellow_slime_skill_1",
        "yellow_slime_skill_2",
        "yellow_slime_skill_3"

    };


    /// <summary>
    /// Receives the values of iconsIdsForSkills as indexes, so it must be longer than their largest
    /// value.
    /// </summary>
    public List<Sprite> notGuys;

    private void Awake()
    {
        instance = this;
        // Replaces any list assigned in the Inspector with every sprite found under that Resources
        // path.
        skillSprites = new List<Sprite>(Resources.LoadAll<Sprite>("skill-icons-1"));
    }

    public Sprite GetImage(Images img)
    {
        return sprites[(int)img];
    }

    public Sprite GetSkillImage(string skillId)
    {
        // IndexOf returns -1 when the id is absent; the loop below leaves -1 unchanged.
        int id = System.Array.IndexOf(skillIds, skillId);
        // Folds positions past 49 back into the table, for example 60 becomes 11 and 50 becomes 1,
        // while 49 itself is kept.
        while (id > 49)
        {
            id -= 49;
        }
        // An unknown skill id yields null rather than an exception.
        if (id != -1)
        {
            return notGuys[iconsIdsForSkills[id]];
        }

        return null;
    }

    public Sprite GetRubyShopImage(RubyPurchase rubyPurchaseType)
    {
        // The enum value is shifted by 50, so a purchase type with value 2 reads skillSprites[52];
        // values past the end of the loaded sheet throw.
        return skillSprites[(int)rubyPurchaseType + 50];
    }


    public Sprite GetMagicImage(MagicType magicType)
    {
        return skillSprites[(int)magicType + 54];
    }


    public Sprite GetAchivemntImage(AchievementType achType)
    {
        return skillSprites[(int)achType + 64];
    }


    public Sprite GetDefaultPopUpImage()
    {
        return skillSprites[75];
    }

    public int GetHeroImageId(ModelWeapon hero)
    {
        if (hero is ModelWeaponUnitClick)
            return 0;
        // Returns -1 when the hero is not in the user's list. A hero that is neither a click unit
        // nor a ModelWeaponUnitHero makes the cast throw InvalidCastException.
        return User.instance.heroes.IndexOf((ModelWeaponUnitHero)hero);
    }


    public Sprite GetHeroSprite(ModelWeapon hero)
    {
        // Click units are resolved by id through HeroImageFactory, not through heroIds and guys.
        if (hero is ModelWeaponUnitClick)
            return HeroImageFactory.instance.GetSprite(hero.id);

        // Logs the lookup index and id as an error on every non-click call.
        Debug.LogError(System.Array.IndexOf(heroIds, hero.id) + " " + hero.id);
        // An id missing from heroIds gives index -1, which makes the list indexer throw
        // ArgumentOutOfRangeException.
        return guys[System.Array.IndexOf(heroIds, hero.id)];
    }

}
