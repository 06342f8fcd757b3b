/*
 * Editor-side helper that wraps PlayerPrefs string storage and offers a set of Inspector
 * context-menu commands for testing and reshaping text. SaveJson and LoadJson are static, so other
 * code can call them without a DataPrefs object. Most other commands act on the running User
 * object, on the Resources folder, or on the two hard-coded key arrays. The two conversion
 * commands share the public fields estring and result: ConverEString reads one and writes the
 * other, and ConverEStringArray drives it by overwriting estring for each sample. The
 * key-reshaping commands only build one string and send it to the Unity console, leaving stored
 * data untouched.
 */
using System.Collections.Generic;
using UnityEngine;

public class DataPrefs : MonoBehaviour
{
    public static DataPrefs instance;
    /// <summary>
    /// Receives the sprite loaded by SpriteTest so the result can be checked in the Inspector; it
    /// becomes null when the lookup finds no matching Sprite.
    /// </summary>
    public Sprite s;
    /// <summary>
    /// Input for ConverEString, editable in the Inspector. ConverEStringArray overwrites it with
    /// each entry of stuffToConvert in turn, so after that command it holds the last entry.
    /// </summary>
    public string estring;
    /// <summary>
    /// Output of ConverEString, replaced on every call. After ConverEStringArray it holds the
    /// converted form of the last sample, not the first.
    /// </summary>
    public string result;
    /// <summary>
    /// Scientific-notation samples fed in order to ConverEString by ConverEStringArray; all four
    /// share the mantissa 5.000 and differ only in the exponent (5, 12, 20 and 31).
    /// </summary>
    private string[] stuffToConvert = {"5.000e5", "5.000e12", "5.000e20", "5.000e31"};



    /// <summary>
    /// Keys with the numeric index in the middle, such as a_gold_2_desc, read only by
    /// MakeStuffReadble. That method moves the first index marker it finds to the end. Entries with
    /// no marker, such as black_slime_title or the magic_ keys, are copied through unchanged.
    /// </summary>
    private string[] localizationKeys =
    {
        "a_booskils_0_title",
        "a_booskils_1_title",
        "a_booskils_2_title",
        "a_booskils_3_title",
        "a_booskils_0_desc",
        "a_booskils_1_desc",
        "a_booskils_2_desc",
        "a_booskils_3_desc",
        "a_clickspersec_0_desc",
        "a_clickspersec_0_title",
        "a_clickspersec_1_desc",
        "a_clickspersec_1_title",
        "a_clickspersec_2_desc",
        "a_clickspersec_2_title",
        "a_clickspersec_3_desc",
        "a_clickspersec_3_title",
        "a_clicktotoal_0_desc",
        "a_clicktotoal_0_title",
        "a_clicktotoal_1_desc",
        "a_clicktotoal_1_title",
        "a_clicktotoal_2_desc",
        "a_clicktotoal_2_title",
        "a_clicktotoal_3_desc",
        "a_clicktotoal_3_title",
        "a_clicktotoal_4_desc",
        "a_clicktotoal_4_title",
        "a_dpsreach_0_desc",
        "a_dpsreach_0_title",
        "a_dpsreach_1_desc",
        "a_dpsreach_1_title",
        "a_dpsreach_2_desc",
        "a_dpsreach_2_title",
        "a_dpsreach_3_desc",
        "a_dpsreach_3_title",
        "a_dpsreach_4_desc",
        "a_dpsreach_4_title",
        "a_dpsreach_5_desc",
        "a_dpsreach_5_title",
        "a_dpsreach_6_desc",
        "a_dpsreach_6_title",
        "a_dpsreach_7_desc",
        "a_dpsreach_7_title",
        "a_dpsreach_8_desc",
        "a_dpsreach_8_title",
        "a_dpsreach_9_desc",
        "a_dpsreach_9_title",
        "a_gold_0_desc",
        "a_gold_0_title",
        "a_gold_1_desc",
        "a_gold_1_title",
        "a_gold_2_desc",
        "a_gold_2_title",
        "a_gold_3_desc",
        "a_gold_3_title",
        "a_goldcum_0_desc",
        "a_goldcum_0_title",
        "a_goldcum_1_desc",
        "a_goldcum_1_title",
        "a_goldcum_2_desc",
        "a_goldcum_2_title",
        "a_goldcum_3_desc",
        "a_goldcum_3_title",
        "a_goldcum_4_desc",
        "a_goldcum_4_title",
        "a_goldcum_5_desc",
        "a_goldcum_5_title",
        "a_goldcum_6_desc",
        "a_goldcum_6_title",
        "a_goldcum_7_desc",
        "a_goldcum_7_title",
        "a_goldcum_8_title",
        "a_goldcum_9_title",
        "a_herolvlup_0_desc",
        "a_herolvlup_0_title",
        "a_herolvlup_1_desc",
        "a_herolvlup_1_title",
        "a_herolvlup_2_desc",
        "a_herolvlup_2_title",
        "a_herolvlup_3_desc",
        "a_herolvlup_3_title",
        "a_herolvlup_4_desc",
        "a_herolvlup_4_title",
        "a_herolvlup_5_desc",
        "a_herolvlup_5_title",
        "a_heroupgrade_0_desc",
        "a_heroupgrade_0_title",
        "a_heroupgrade_1_desc",
        "a_heroupgrade_1_title",
        "a_heroupgrade_2_desc",
        "a_heroupgrade_2_title",
        "a_heroupgrade_3_desc",
        "a_heroupgrade_3_title",
        "a_zone_0_desc",
        "a_zone_0_title",
        "a_zone_1_desc",
        "a_zone_1_title",
        "a_zone_2_desc",
        "a_zone_2_title",
        "a_zone_3_desc",
        "a_zone_3_title",
        "a_zone_4_desc",
        "a_zone_4_title",
        "a_zone_5_desc",
        "a_zone_5_title",
        "a_zone_6_desc",
        "a_zone_6_title",
        "black_rabbit_slime_skill_0_description",
        "black_rabbit_slime_skill_0_name",
        "black_rabbit_slime_skill_1_description",
        "black_rabbit_slime_skill_1_name",
        "black_rabbit_slime_skill_2_description",
        "black_rabbit_slime_skill_2_name",
        "black_rabbit_slime_skill_3_description",
        "black_rabbit_slime_skill_3_name",
        "black_rabbit_slime_skill_4_description",
        "black_rabbit_slime_skill_4_name",
        "black_rabbit_slime_title",
        "black_slime_skill_0_description",
        "black_slime_skill_0_name",
        "black_slime_skill_1_description",
        "black_slime_skill_1_name",
        "black_slime_skill_2_description",
        "black_slime_skill_2_name",
        "black_slime_skill_3_description",
        "black_slime_skill_3_name",
        "black_slime_skill_4_description",
        "black_slime_skill_4_name",
        "black_slime_title",
        "blue_rabbit_slime_skill_0_description",
        "blue_rabbit_slime_skill_0_name",
        "blue_rabbit_slime_skill_1_description",
        "blue_rabbit_slime_skill_1_name",
        "blue_rabbit_slime_skill_2_description",
        "blue_rabbit_slime_skill_2_name",
        "blue_rabbit_slime_skill_3_description",
        "blue_rabbit_slime_skill_3_name",
        "blue_rabbit_slime_skill_4_description",
        "blue_rabbit_slime_skill_4_name",
        "blue_rabbit_slime_title",
        "corgi_slime_skill_0_description",
        "corgi_slime_skill_0_name",
        "corgi_slime_skill_1_description",
        "corgi_slime_skill_1_name",
        "corgi_slime_skill_2_description",
        "corgi_slime_skill_2_name",
        "corgi_slime_skill_3_description",
        "corgi_slime_skill_3_name",
        "corgi_slime_title",
        "croco_slime_skill_0_description",
        "croco_slime_skill_0_name",
        "croco_slime_skill_1_description",
        "croco_slime_skill_1_name",
        "croco_slime_skill_2_description",
        "croco_slime_skill_2_name",
        "croco_slime_skill_3_description",
        "croco_slime_skill_3_name",
        "croco_slime_skill_4_description",
        "croco_slime_skill_4_name",
        "croco_slime_title",
        "green_hair_slime_skill_0_description",
        "green_hair_slime_skill_0_name",
        "green_hair_slime_skill_1_description",
        "green_hair_slime_skill_1_name",
        "green_hair_slime_skill_2_description",
        "green_hair_slime_skill_2_name",
        "green_hair_slime_skill_3_description",
        "green_hair_slime_skill_3_name",
        "green_hair_slime_title",
        "green_slime_skill_0_description",
        "green_slime_skill_0_name",
        "green_slime_skill_1_description",
        "green_slime_skill_1_name",
        "green_slime_skill_2_description",
        "green_slime_skill_2_name",
        "green_slime_skill_3_description",
        "green_slime_skill_3_name",
        "green_slime_skill_4_description",
        "green_slime_skill_4_name",
        "green_slime_skill_5_description",
        "green_slime_skill_5_name",
        "green_slime_title",
        "hero_dpc_first_skill_0_description",
        "hero_dpc_first_skill_0_name",
        "hero_dpc_first_skill_1_description",
        "hero_dpc_first_skill_1_name",
        "hero_dpc_first_skill_2_description",
        "hero_dpc_first_skill_2_name",
        "hero_dpc_first_skill_3_description",
        "hero_dpc_first_skill_3_name",
        "hero_dpc_first_skill_4_description",
        "hero_dpc_first_skill_4_name",
        "hero_dpc_first_skill_5_description",
        "hero_dpc_first_skill_5_name",
        "hero_dpc_first_skill_6_description",
        "hero_dpc_first_skill_6_name",
        "hero_dpc_first_title",
        "hero_dpc_first_title_description",
        "magic_clickstorm_description",
        "magic_clickstorm_descriptionLock",
        "magic_clickstorm_title",
        "magic_clickstorm_titleLock",
        "magic_doublemoney_description",
        "magic_doublemoney_descriptionLock",
        "magic_doublemoney_title",
        "magic_doublemoney_titleLock",
        "magic_energize_description",
        "magic_energize_descriptionLock",
        "magic_energize_title",
        "magic_energize_titleLock",
        "magic_goldenclicks_description",
        "magic_goldenclicks_descriptionLock",
        "magic_goldenclicks_title",
        "magic_goldenclicks_titleLock",
        "magic_powersurge_description",
        "magic_powersurge_descriptionLock",
        "magic_powersurge_title",
        "magic_powersurge_titleLock",
        "magic_reload_description",
        "magic_reload_descriptionLock",
        "magic_reload_title",
        "magic_reload_titleLock",
        "magic_superclicks_description",
        "magic_superclicks_descriptionLock",
        "magic_superclicks_title",
        "magic_superclicks_titleLock",
        "magic_thedarkritual_description",
        "magic_thedarkritual_descriptionLock",
        "magic_thedarkritual_title",
        "magic_thedarkritual_titleLock",
        "orange_slime_skill_0_description",
        "orange_slime_skill_0_name",
        "orange_slime_skill_1_description",
        "orange_slime_skill_1_name",
        "orange_slime_skill_2_description",
        "orange_slime_skill_2_name",
        "orange_slime_skill_3_description",
        "orange_slime_skill_3_name",
        "orange_slime_title",
        "panda_slime_skill_0_description",
        "panda_slime_skill_0_name",
        "panda_slime_skill_1_description",
        "panda_slime_skill_1_name",
        "panda_slime_skill_2_description",
        "panda_slime_skill_2_name",
        "panda_slime_skill_3_description",
        "panda_slime_skill_3_name",
        "panda_slime_skill_4_description",
        "panda_slime_skill_4_name",
        "panda_slime_title",
        "piggy_slime_skill_0_description",
        "piggy_slime_skill_0_name",
        "piggy_slime_skill_1_description",
        "piggy_slime_skill_1_name",
        "piggy_slime_skill_2_description",
        "piggy_slime_skill_2_name",
        "piggy_slime_skill_3_description",
        "piggy_slime_skill_3_name",
        "piggy_slime_title",
        "purple_hair_slime_skill_0_description",
        "purple_hair_slime_skill_0_name",
        "purple_hair_slime_skill_1_description",
        "purple_hair_slime_skill_1_name",
        "purple_hair_slime_skill_2_description",
        "purple_hair_slime_skill_2_name",
        "purple_hair_slime_skill_3_description",
        "purple_hair_slime_skill_3_name",
        "purple_hair_slime_skill_4_description",
        "purple_hair_slime_skill_4_name",
        "purple_hair_slime_skill_5_description",
        "purple_hair_slime_skill_5_name",
        "purple_hair_slime_title",
        "rabbit_slime_skill_0_description",
        "rabbit_slime_skill_0_name",
        "rabbit_slime_skill_1_description",
        "rabbit_slime_skill_1_name",
        "rabbit_slime_skill_2_description",
        "rabbit_slime_skill_2_name",
        "rabbit_slime_skill_3_description",
        "rabbit_slime_skill_3_name",
        "raccoon_slime_skill_0_description",
        "raccoon_slime_skill_0_name",
        "raccoon_slime_skill_1_description",
        "raccoon_slime_skill_1_name",
        "raccoon_slime_skill_2_description",
        "raccoon_slime_skill_2_name",
        "raccoon_slime_skill_3_description",
        "raccoon_slime_skill_3_name",
        "raccoon_slime_skill_4_description",
        "raccoon_slime_skill_4_name",
        "raccoon_slime_title",
        "red_rabbit_slime_skill_0_description",
        "red_rabbit_slime_skill_0_name",
        "red_rabbit_slime_skill_1_description",
        "red_rabbit_slime_skill_1_name",
        "red_rabbit_slime_skill_2_description",
        "red_rabbit_slime_skill_2_name",
        "red_rabbit_slime_skill_3_description",
        "red_rabbit_slime_skill_3_name",
        "red_rabbit_slime_skill_4_description",
        "red_rabbit_slime_skill_4_name",
        "red_rabbit_slime_skill_5_description",
        "red_rabbit_slime_skill_5_name",
        "red_rabbit_slime_title",
        "red_slime_desc",
        "red_slime_skill_0_description",
        "red_slime_skill_0_name",
        "red_slime_skill_1_description",
        "red_slime_skill_1_name",
        "red_slime_skill_2_description",
        "red_slime_skill_2_name",
        "red_slime_skill_3_description",
        "red_slime_skill_3_name",
        "red_slime_skill_4_description",
        "red_slime_skill_4_name",
        "red_slime_title",
        "ribbit_slime_title",
        "rose_hair_slime_skill_0_description",
        "rose_hair_slime_skill_0_name",
        "rose_hair_slime_skill_1_description",
        "rose_hair_slime_skill_1_name",
        "rose_hair_slime_skill_2_description",
        "rose_hair_slime_skill_2_name",
        "rose_hair_slime_skill_3_description",
        "rose_hair_slime_skill_3_name",
        "rose_hair_slime_skill_4_description",
        "rose_hair_slime_skill_4_name",
        "rose_hair_slime_title",
        "yellow_slime_skill_0_description",
        "yellow_slime_skill_0_name",
        "yellow_slime_skill_1_description",
        "yellow_slime_skill_1_name",
        "yellow_slime_skill_2_description",
        "yellow_slime_skill_2_name",
        "yellow_slime_skill_3_description",
        "yellow_slime_skill_3_name",
        "yellow_slime_title"
        

    };



    /// <summary>
    /// Keys with the index already last, such as black_slime_skill_name_0, read only by
    /// MakeStuffMoreReadble. The magic_ and hero_dpc_ entries contain no slime_ part, so that
    /// method writes them out exactly as listed.
    /// </summary>
    private string[] moreLocalizationKeys =
    {
        "black_rabbit_slime_skill_description_0",
        "black_rabbit_slime_skill_description_1",
        "black_rabbit_slime_skill_description_2",
        "black_rabbit_slime_skill_description_3",
        "black_rabbit_slime_skill_description_4",
        "black_rabbit_slime_skill_name_0",
        "black_rabbit_slime_skill_name_1",
        "black_rabbit_slime_skill_name_2",
        "black_rabbit_slime_skill_name_3",
        "black_rabbit_slime_skill_name_4",
        "black_rabbit_slime_title",
        "black_slime_skill_description_0",
        "black_slime_skill_description_1",
        "black_slime_skill_description_2",
        "black_slime_skill_description_3",
        "black_slime_skill_description_4",
        "black_slime_skill_name_0",
        "black_slime_skill_name_1",
        "black_slime_skill_name_2",
        "black_slime_skill_name_3",
        "black_slime_skill_name_4",
        "black_slime_title",
        "blue_rabbit_slime_skill_description_0",
        "blue_rabbit_slime_skill_description_1",
        "blue_rabbit_slime_skill_description_2",
        "blue_rabbit_slime_skill_description_3",
        "blue_rabbit_slime_skill_description_4",
        "blue_rabbit_slime_skill_name_0",
        "blue_rabbit_slime_skill_name_1",
        "blue_rabbit_slime_skill_name_2",
        "blue_rabbit_slime_skill_name_3",
        "blue_rabbit_slime_skill_name_4",
        "blue_rabbit_slime_title",
        "corgi_slime_skill_description_0",
        "corgi_slime_skill_description_1",
        "corgi_slime_skill_description_2",
        "corgi_slime_skill_description_3",
        "corgi_slime_skill_name_0",
        "corgi_slime_skill_name_1",
        "corgi_slime_skill_name_2",
        "corgi_slime_skill_name_3",
        "corgi_slime_title",
        "croco_slime_skill_description_0",
        "croco_slime_skill_description_1",
        "croco_slime_skill_description_2",
        "croco_slime_skill_description_3",
        "croco_slime_skill_description_4",
        "croco_slime_skill_name_0",
        "croco_slime_skill_name_1",
        "croco_slime_skill_name_2",
        "croco_slime_skill_name_3",
        "croco_slime_skill_name_4",
        "croco_slime_title",
        "green_hair_slime_skill_description_0",
        "green_hair_slime_skill_description_1",
        "green_hair_slime_skill_description_2",
        "green_hair_slime_skill_description_3",
        "green_hair_slime_skill_name_0",
        "green_hair_slime_skill_name_1",
        "green_hair_slime_skill_name_2",
        "green_hair_slime_skill_name_3",
        "green_hair_slime_title",
        "green_slime_skill_description_0",
        "green_slime_skill_description_1",
        "green_slime_skill_description_2",
        "green_slime_skill_description_3",
        "green_slime_skill_description_4",
        "green_slime_skill_description_5",
        "green_slime_skill_name_0",
        "green_slime_skill_name_1",
        "green_slime_skill_name_2",
        "green_slime_skill_name_3",
        "green_slime_skill_name_4",
        "green_slime_skill_name_5",
        "green_slime_title",
        "hero_dpc_first_skill_description_0",
        "hero_dpc_first_skill_description_1",
        "hero_dpc_first_skill_description_2",
        "hero_dpc_first_skill_description_3",
        "hero_dpc_first_skill_description_4",
        "hero_dpc_first_skill_description_5",
        "hero_dpc_first_skill_description_6",
        "hero_dpc_first_skill_name_0",
        "hero_dpc_first_skill_name_1",
        "hero_dpc_first_skill_name_2",
        "hero_dpc_first_skill_name_3",
        "hero_dpc_first_skill_name_4",
        "hero_dpc_first_skill_name_5",
        "hero_dpc_first_skill_name_6",
        "hero_dpc_first_title",
        "hero_dpc_first_title_description",
        "magic_clickstorm_description",
        "magic_clickstorm_descriptionLock",
        "magic_clickstorm_title",
        "magic_clickstorm_titleLock",
        "magic_doublemoney_description",
        "magic_doublemoney_descriptionLock",
        "magic_doublemoney_title",
        "magic_doublemoney_titleLock",
        "magic_energize_description",
        "magic_energize_descriptionLock",
        "magic_energize_title",
        "magic_energize_titleLock",
        "magic_goldenclicks_description",
        "magic_goldenclicks_descriptionLock",
        "magic_goldenclicks_title",
        "magic_goldenclicks_titleLock",
        "magic_powersurge_description",
        "magic_powersurge_descriptionLock",
        "magic_powersurge_title",
        "magic_powersurge_titleLock",
        "magic_reload_description",
        "magic_reload_descriptionLock",
        "magic_reload_title",
        "magic_reload_titleLock",
        "magic_superclicks_description",
        "magic_superclicks_descriptionLock",
        "magic_superclicks_title",
        "magic_superclicks_titleLock",
        "magic_thedarkritual_description",
        "magic_thedarkritual_descriptionLock",
        "magic_thedarkritual_title",
        "magic_thedarkritual_titleLock",
        "orange_slime_skill_description_0",
        "orange_slime_skill_description_1",
        "orange_slime_skill_description_2",
        "orange_slime_skill_description_3",
        "orange_slime_skill_name_0",
        "orange_slime_skill_name_1",
        "orange_slime_skill_name_2",
        "orange_slime_skill_name_3",
        "orange_slime_title",
        "panda_slime_skill_description_0",
        "panda_slime_skill_description_1",
        "panda_slime_skill_description_2",
        "panda_slime_skill_description_3",
        "panda_slime_skill_description_4",
        "panda_slime_skill_name_0",
        "panda_slime_skill_name_1",
        "panda_slime_skill_name_2",
        "panda_slime_skill_name_3",
        "panda_slime_skill_name_4",
        "panda_slime_title",
        "piggy_slime_skill_description_0",
        "piggy_slime_skill_description_1",
        "piggy_slime_skill_description_2",
        "piggy_slime_skill_description_3",
        "piggy_slime_skill_name_0",
        "piggy_slime_skill_name_1",
        "piggy_slime_skill_name_2",
        "piggy_slime_skill_name_3",
        "piggy_slime_title",
        "purple_hair_slime_skill_description_0",
        "purple_hair_slime_skill_description_1",
        "purple_hair_slime_skill_description_2",
        "purple_hair_slime_skill_description_3",
        "purple_hair_slime_skill_description_4",
        "purple_hair_slime_skill_description_5",
        "purple_hair_slime_skill_name_0",
        "purple_hair_slime_skill_name_1",
        "purple_hair_slime_skill_name_2",
        "purple_hair_slime_skill_name_3",
        "purple_hair_slime_skill_name_4",
        "purple_hair_slime_skill_name_5",
        "purple_hair_slime_title",
        "rabbit_slime_skill_description_0",
        "rabbit_slime_skill_description_1",
        "rabbit_slime_skill_description_2",
        "rabbit_slime_skill_description_3",
        "rabbit_slime_skill_name_0",
        "rabbit_slime_skill_name_1",
        "rabbit_slime_skill_name_2",
        "rabbit_slime_skill_name_3",
        "raccoon_slime_skill_description_0",
        "raccoon_slime_skill_description_1",
        "raccoon_slime_skill_description_2",
        "raccoon_slime_skill_description_3",
        "raccoon_slime_skill_description_4",
        "raccoon_slime_skill_name_0",
        "raccoon_slime_skill_name_1",
        "raccoon_slime_skill_name_2",
        "raccoon_slime_skill_name_3",
        "raccoon_slime_skill_name_4",
        "raccoon_slime_title",
        "red_rabbit_slime_skill_description_0",
        "red_rabbit_slime_skill_description_1",
        "red_rabbit_slime_skill_description_2",
        "red_rabbit_slime_skill_description_3",
        "red_rabbit_slime_skill_description_4",
        "red_rabbit_slime_skill_description_5",
        "red_rabbit_slime_skill_name_0",
        "red_rabbit_slime_skill_name_1",
        "red_rabbit_slime_skill_name_2",
        "red_rabbit_slime_skill_name_3",
        "red_rabbit_slime_skill_name_4",
        "red_rabbit_slime_skill_name_5",
        "red_rabbit_slime_title",
        "red_slime_desc",
        "red_slime_skill_description_0",
        "red_slime_skill_description_1",
        "red_slime_skill_description_2",
        "red_slime_skill_description_3",
        "red_slime_skill_description_4",
        "red_slime_skill_name_0",
        "red_slime_skill_name_1",
        "red_slime_skill_name_2",
        "red_slime_skill_name_3",
        "red_slime_skill_name_4",
        "red_slime_title",
        "ribbit_slime_title",
        "rose_hair_slime_skill_description_0",
        "rose_hair_slime_skill_description_1",
        "rose_hair_slime_skill_description_2",
        "rose_hair_slime_skill_description_3",
        "rose_hair_slime_skill_description_4",
        "rose_hair_slime_skill_name_0",
        "rose_hair_slime_skill_name_1",
        "rose_hair_slime_skill_name_2",
        "rose_hair_slime_skill_name_3",
        "rose_hair_slime_skill_name_4",
        "rose_hair_slime_title",
        "yellow_slime_skill_description_0",
        "yellow_slime_skill_description_1",
        "yellow_slime_skill_description_2",
        "yellow_slime_skill_description_3",
        "yellow_slime_skill_name_0",
        "yellow_slime_skill_name_1",
        "yellow_slime_skill_name_2",
        "yellow_slime_skill_name_3",
        "yellow_slime_title"
    };

    /// <summary>
    /// Writes the string under key, replacing any earlier value stored under the same key.
    /// PlayerPrefs.Save is not called here, so the write is persisted whenever Unity next saves
    /// PlayerPrefs.
    /// </summary>
    public static void SaveJson(string key, string json)
    {
        PlayerPrefs.SetString(key, json);
    }

    /// <summary>
    /// Returns the stored string for key, or null when the key was never set or has been deleted.
    /// The HasKey check is what lets callers tell a missing entry apart from a stored value.
    /// </summary>
    public static string LoadJson(string key)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetString(key);
        }

        return null;
    }

    private void Update()
    {
    }

    /// <summary>
    /// Context-menu command that erases every PlayerPrefs key for the app, including all entries
    /// written by SaveJson, so each later LoadJson call returns null until SaveJson runs again.
    /// </summary>
    [ContextMenu("Delete prefs")]
    public void DelletePrefs()
    {
        PlayerPrefs.DeleteAll();
        Debug.Log("Prefs deleted");
    }
    
    /// <summary>
    /// Context-menu command that passes 10000 to User.instance.Gems.Add. It dereferences
    /// User.instance, so it needs the game's User object to exist at the time it is run.
    /// </summary>
    [ContextMenu("Test Ruby Shop")]
    public void Test()
    {
        User.instance.Gems.Add(new BigInteger(10000));
    }


    /// <summary>
    /// Passes 50000 to User.instance.Money.Add, with the same need for a live User.instance as
    /// Test.
    /// </summary>
    [ContextMenu("Add Money")]
    public void TestMoney()
    {
        User.instance.Money.Add(new BigInteger(50000));
    }

    [ContextMenu("Add Unlim money")]
    public void TestUnlimMoney()
    {
        // The 28-digit value is far beyond the range of long, so it is handed to BigInt.Create as
        // text instead of as a numeric literal.
        User.instance.Money.Add(BigInt.Create("9999999999999999999999999999"));
    }

    [ContextMenu("SpriteTest")]
    public void SpriteTest()
    {
        // Resources.Load resolves the name relative to any Resources folder in the project and
        // returns null when no Sprite asset with that name exists, which leaves s null.
        s = Resources.Load<Sprite>("skill-icons_4");
    }

    [ContextMenu("Log all model stuff")]
    public void LogModelIds()
    {
        // Sends Model.allIds to the console at error level.
        Debug.LogError(Model.allIds);
    }

    /// <summary>
    /// Logs 150 integers from 0 to 22, each followed by a comma and a space. The Random.Range
    /// overload with int arguments excludes the upper bound of 23. No value repeats within any
    /// eight consecutive picks.
    /// </summary>
    [ContextMenu("GenerateRandom")]
    public void GenerateRandom()
    {
        // Sliding window of the most recent accepted picks; any draw already in it is rejected and
        // drawn again.
        List<int> prevNumbers = new List<int>();
        string randomNumbers = string.Empty;
        int curRands = 0;
        // Counts only accepted picks, so the loop always ends after exactly 150 entries no matter
        // how many draws are rejected.
        while (curRands < 150)
        {
            var curRand = Random.Range(0, 23);
            if (prevNumbers.Contains(curRand))
            {
                // Skips the counter increment, so a rejected draw does not use up a slot. At most
                // 7 of the 23 values are blocked at a time, so each redraw has at least 16
                // acceptable outcomes.
                continue;
            }
            prevNumbers.Add(curRand);
            // Keeps the window at 7 by dropping the oldest pick once an eighth is added. After
            // picks 3,9,1,4,0,7,2,5 the window is 9,1,4,0,7,2,5, so 3 may be drawn again. Remove
            // deletes the first equal value, which is index 0 because window values are distinct.
            if (prevNumbers.Count > 7)
            {
                prevNumbers.Remove(prevNumbers[0]);
            }
            // Each number gets a trailing comma and space, including the last one in the logged
            // string.
            randomNumbers += curRand + ", ";
            curRands++;
        }
        Debug.Log(randomNumbers);
    }

    [ContextMenu("ConverEString")]
    public void ConverEString()
    {
        // Turns the scientific-notation text in estring into a full integer string with
        // CSVParser.EStringToBigIntergerString, then runs it through BigInt.AddCommas. The value
        // is stored in the public field instead of being returned, which is why ConverEStringArray
        // reads it back from result.
        result = BigInt.AddCommas(CSVParser.EStringToBigIntergerString(estring));
    }

    [ContextMenu("ConverEStringArray")]
    public void ConverEStringArray()
    {
        string myResult = string.Empty;
        foreach (var str in stuffToConvert)
        {
            // Reuses ConverEString by writing each sample into estring and reading result
            // afterwards. As a side effect, both public fields end up holding the last sample and
            // its conversion.
            estring = str;
            ConverEString();
            // Each output line is the fixed prefix text followed by the converted number and a
            // newline, so four samples give four lines in a single log entry.
            myResult += "Hoard kartinka=2" + result + "\n";
        }
        
        Debug.Log(myResult);
    }

    /// <summary>
    /// Moves slime_ and then skill_ to the front of each index-last key. For
    /// black_slime_skill_name_0, removing slime_ gives black_skill_name_0 and prefixing gives
    /// slime_black_skill_name_0. Removing skill_ then gives slime_black_name_0, and prefixing gives
    /// skill_slime_black_name_0.
    /// </summary>
    [ContextMenu("MakeStuffMoreReadble")]
    public void MakeStuffMoreReadble()
    {
        string myResult = string.Empty;
        foreach (var str in moreLocalizationKeys)
        {
            string myStr = string.Empty;
            string skillStr = "skill_";
            string slimeStr = "slime_";
            
            // Replace removes every occurrence of slime_, not only the first, before a single copy
            // is put at the front. For example, red_slime_desc becomes slime_red_desc.
            if (str.Contains(slimeStr))
            {
                myStr = slimeStr + str.Replace(slimeStr, string.Empty);
            }
            
            // Tests myStr rather than str, so the skill_ move only happens on keys that already
            // had slime_ moved. Keys without slime_ leave myStr empty, so
            // hero_dpc_first_skill_name_0 is written unchanged.
            if (myStr.Contains(skillStr))
            {
                myStr = skillStr + myStr.Replace(skillStr, string.Empty);
            }

            // An empty myStr means slime_ was not found, so the original key is written instead.
            myResult += myStr != string.Empty ? myStr : str;
            myResult += "\n";
        }
        
        Debug.Log(myResult);
    }

    [ContextMenu("SetSdkVer")]
    public  void SetSdkVer()
    {
    }
    
    /// <summary>
    /// Moves the first index marker from _0 to _9 found in each key to the end of the key. For
    /// example, a_gold_2_desc becomes a_gold_desc_2. Digits are tried in order from 0 to 9, and the
    /// search for a key stops at the first match.
    /// </summary>
    public void MakeStuffReadble()
    {
        string myResult = string.Empty;
        foreach (var str in localizationKeys)
        {
            for (int i = 0; i < 10; i++)
            {
                var substr = "_" + i;
                // Contains would also match _1 inside a longer index such as _12, and Replace
                // removes every occurrence of the marker. The keys listed here only use
                // single-digit indexes.
                if (str.Contains(substr))
                {
                    myResult += str.Replace(substr, string.Empty) + substr + System.Environment.NewLine;
                    break;
                }
                else if (i == 9)
                {
                    myResult += str + System.Environment.NewLine;
                }
                
                // Runs only for digits that did not match, because a match breaks first. A key
                // with _0 logs nothing here, a key with _3 logs 0, 1 and 2, and a key with no
                // marker logs all ten digits.
                Debug.Log(i);
            }
        }
        
        Debug.Log(myResult);
    }
}
