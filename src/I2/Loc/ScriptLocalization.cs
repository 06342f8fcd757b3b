/*
 * Looks up translated strings through the I2 localization manager and sets the manager's current
 * language from the device's system language once, before the first lookup. The nested class r has
 * one read-only string property per term. Each getter passes "r/" plus its own name to Get, and
 * Get forwards to LocalizationManager.GetTranslation with fixed default options. The static
 * constructor runs before the first use of any static member of ScriptLocalization, and that
 * includes the Get inside every r getter, so the language is already chosen when the first
 * property returns text. No translated value is stored in this class, so every property read does
 * a fresh lookup.
 */
using UnityEngine;

namespace I2.Loc
{
	/// <summary>
	/// Static holder for the shared lookup entry point Get and for the language choice. It has no
	/// instance state, and the only value it assigns is LocalizationManager.CurrentLanguage, which
	/// the static constructor writes once.
	/// </summary>
	public static class ScriptLocalization 
	{
		/// <summary>
		/// Each member is a getter with no backing field, so a read always calls Get again instead
		/// of returning a saved string. The term is always "r/" followed by the property's own
		/// name: for example, a_gold_0_title reads "r/a_gold_0_title". Nothing derives the term
		/// from the name, so renaming a property leaves its term unchanged, and a new property must
		/// keep name and term in step by hand. Members are sorted by ordinal comparison of their
		/// names: uppercase comes before lowercase and '_' before letters. A new entry can be
		/// placed by that rule.
		/// </summary>
		public static class r
		{
			/// <summary>
			/// First of nine a_ groups, which hold 106 accessors in all before ads_reward_popup.
			/// Each a_ group pairs a _desc and a _title accessor for every index, except for two
			/// a_goldcum indices further down. a_booskils covers indices 0 to 3, eight accessors.
			/// No a_booskils_4 member exists, so any reference to one fails at compile time rather
			/// than at lookup time.
			/// </summary>
			public static string a_booskils_0_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_booskils_0_desc"); } }
			public static string a_booskils_0_title { get { return I2.Loc.ScriptLocalization.Get("r/a_booskils_0_title"); } }
			public static string a_booskils_1_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_booskils_1_desc"); } }
			public static string a_booskils_1_title { get { return I2.Loc.ScriptLocalization.Get("r/a_booskils_1_title"); } }
			public static string a_booskils_2_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_booskils_2_desc"); } }
			public static string a_booskils_2_title { get { return I2.Loc.ScriptLocalization.Get("r/a_booskils_2_title"); } }
			public static string a_booskils_3_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_booskils_3_desc"); } }
			public static string a_booskils_3_title { get { return I2.Loc.ScriptLocalization.Get("r/a_booskils_3_title"); } }
			/// <summary>
			/// a_clickspersec uses the same _desc/_title pairing over indices 0 to 3, eight
			/// accessors. The index sits in the middle of the name, so a number picked at runtime
			/// cannot select one of these properties. The caller has to branch to the matching
			/// property, or call Get itself with the "r/a_clickspersec_N_..." term.
			/// </summary>
			public static string a_clickspersec_0_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_clickspersec_0_desc"); } }
			public static string a_clickspersec_0_title { get { return I2.Loc.ScriptLocalization.Get("r/a_clickspersec_0_title"); } }
			public static string a_clickspersec_1_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_clickspersec_1_desc"); } }
			public static string a_clickspersec_1_title { get { return I2.Loc.ScriptLocalization.Get("r/a_clickspersec_1_title"); } }
			public static string a_clickspersec_2_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_clickspersec_2_desc"); } }
			public static string a_clickspersec_2_title { get { return I2.Loc.ScriptLocalization.Get("r/a_clickspersec_2_title"); } }
			public static string a_clickspersec_3_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_clickspersec_3_desc"); } }
			public static string a_clickspersec_3_title { get { return I2.Loc.ScriptLocalization.Get("r/a_clickspersec_3_title"); } }
			/// <summary>
			/// a_clicktotoal runs one index further than the groups before it, 0 to 4, which gives
			/// ten accessors. Index 4 exists here but not in a_booskils or a_clickspersec.
			/// </summary>
			public static string a_clicktotoal_0_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_clicktotoal_0_desc"); } }
			public static string a_clicktotoal_0_title { get { return I2.Loc.ScriptLocalization.Get("r/a_clicktotoal_0_title"); } }
			public static string a_clicktotoal_1_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_clicktotoal_1_desc"); } }
			public static string a_clicktotoal_1_title { get { return I2.Loc.ScriptLocalization.Get("r/a_clicktotoal_1_title"); } }
			public static string a_clicktotoal_2_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_clicktotoal_2_desc"); } }
			public static string a_clicktotoal_2_title { get { return I2.Loc.ScriptLocalization.Get("r/a_clicktotoal_2_title"); } }
			public static string a_clicktotoal_3_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_clicktotoal_3_desc"); } }
			public static string a_clicktotoal_3_title { get { return I2.Loc.ScriptLocalization.Get("r/a_clicktotoal_3_title"); } }
			public static string a_clicktotoal_4_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_clicktotoal_4_desc"); } }
			public static string a_clicktotoal_4_title { get { return I2.Loc.ScriptLocalization.Get("r/a_clicktotoal_4_title"); } }
			/// <summary>
			/// a_dpsreach is the largest a_ group, with indices 0 to 9 and a _desc and _title for
			/// each: twenty accessors. For example, index 9 is reached through a_dpsreach_9_desc,
			/// which reads "r/a_dpsreach_9_desc", and through a_dpsreach_9_title.
			/// </summary>
			public static string a_dpsreach_0_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_0_desc"); } }
			public static string a_dpsreach_0_title { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_0_title"); } }
			public static string a_dpsreach_1_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_1_desc"); } }
			public static string a_dpsreach_1_title { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_1_title"); } }
			public static string a_dpsreach_2_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_2_desc"); } }
			public static string a_dpsreach_2_title { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_2_title"); } }
			public static string a_dpsreach_3_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_3_desc"); } }
			public static string a_dpsreach_3_title { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_3_title"); } }
			public static string a_dpsreach_4_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_4_desc"); } }
			public static string a_dpsreach_4_title { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_4_title"); } }
			public static string a_dpsreach_5_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_5_desc"); } }
			public static string a_dpsreach_5_title { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_5_title"); } }
			public static string a_dpsreach_6_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_6_desc"); } }
			public static string a_dpsreach_6_title { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_6_title"); } }
			public static string a_dpsreach_7_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_7_desc"); } }
			public static string a_dpsreach_7_title { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_7_title"); } }
			public static string a_dpsreach_8_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_8_desc"); } }
			public static string a_dpsreach_8_title { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_8_title"); } }
			public static string a_dpsreach_9_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_9_desc"); } }
			public static string a_dpsreach_9_title { get { return I2.Loc.ScriptLocalization.Get("r/a_dpsreach_9_title"); } }
			/// <summary>
			/// a_gold pairs _desc and _title over indices 0 to 3. Its names share the prefix a_gold
			/// with the a_goldcum group below but are separate terms. In ordinal order a_gold_
			/// sorts before a_goldcum_ because '_' comes before letters.
			/// </summary>
			public static string a_gold_0_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_gold_0_desc"); } }
			public static string a_gold_0_title { get { return I2.Loc.ScriptLocalization.Get("r/a_gold_0_title"); } }
			public static string a_gold_1_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_gold_1_desc"); } }
			public static string a_gold_1_title { get { return I2.Loc.ScriptLocalization.Get("r/a_gold_1_title"); } }
			public static string a_gold_2_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_gold_2_desc"); } }
			public static string a_gold_2_title { get { return I2.Loc.ScriptLocalization.Get("r/a_gold_2_title"); } }
			public static string a_gold_3_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_gold_3_desc"); } }
			public static string a_gold_3_title { get { return I2.Loc.ScriptLocalization.Get("r/a_gold_3_title"); } }
			/// <summary>
			/// a_goldcum has both _desc and _title for indices 0 to 7. It goes on to index 9 with
			/// titles only, so this group has eighteen accessors rather than twenty.
			/// </summary>
			public static string a_goldcum_0_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_0_desc"); } }
			public static string a_goldcum_0_title { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_0_title"); } }
			public static string a_goldcum_1_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_1_desc"); } }
			public static string a_goldcum_1_title { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_1_title"); } }
			public static string a_goldcum_2_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_2_desc"); } }
			public static string a_goldcum_2_title { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_2_title"); } }
			public static string a_goldcum_3_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_3_desc"); } }
			public static string a_goldcum_3_title { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_3_title"); } }
			public static string a_goldcum_4_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_4_desc"); } }
			public static string a_goldcum_4_title { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_4_title"); } }
			public static string a_goldcum_5_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_5_desc"); } }
			public static string a_goldcum_5_title { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_5_title"); } }
			public static string a_goldcum_6_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_6_desc"); } }
			public static string a_goldcum_6_title { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_6_title"); } }
			public static string a_goldcum_7_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_7_desc"); } }
			public static string a_goldcum_7_title { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_7_title"); } }
			/// <summary>
			/// For indices 8 and 9 of a_goldcum this class has a _title accessor but no _desc
			/// accessor. Here the desc/title pairing holds only for indices 0 to 7, and code that
			/// reads a description by index cannot reach one for 8 or 9 through r.
			/// </summary>
			public static string a_goldcum_8_title { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_8_title"); } }
			public static string a_goldcum_9_title { get { return I2.Loc.ScriptLocalization.Get("r/a_goldcum_9_title"); } }
			/// <summary>
			/// a_herolvlup pairs _desc and _title over indices 0 to 5, twelve accessors.
			/// </summary>
			public static string a_herolvlup_0_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_herolvlup_0_desc"); } }
			public static string a_herolvlup_0_title { get { return I2.Loc.ScriptLocalization.Get("r/a_herolvlup_0_title"); } }
			public static string a_herolvlup_1_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_herolvlup_1_desc"); } }
			public static string a_herolvlup_1_title { get { return I2.Loc.ScriptLocalization.Get("r/a_herolvlup_1_title"); } }
			public static string a_herolvlup_2_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_herolvlup_2_desc"); } }
			public static string a_herolvlup_2_title { get { return I2.Loc.ScriptLocalization.Get("r/a_herolvlup_2_title"); } }
			public static string a_herolvlup_3_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_herolvlup_3_desc"); } }
			public static string a_herolvlup_3_title { get { return I2.Loc.ScriptLocalization.Get("r/a_herolvlup_3_title"); } }
			public static string a_herolvlup_4_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_herolvlup_4_desc"); } }
			public static string a_herolvlup_4_title { get { return I2.Loc.ScriptLocalization.Get("r/a_herolvlup_4_title"); } }
			public static string a_herolvlup_5_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_herolvlup_5_desc"); } }
			public static string a_herolvlup_5_title { get { return I2.Loc.ScriptLocalization.Get("r/a_herolvlup_5_title"); } }
			/// <summary>
			/// a_heroupgrade pairs _desc and _title over indices 0 to 3, eight accessors.
			/// </summary>
			public static string a_heroupgrade_0_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_heroupgrade_0_desc"); } }
			public static string a_heroupgrade_0_title { get { return I2.Loc.ScriptLocalization.Get("r/a_heroupgrade_0_title"); } }
			public static string a_heroupgrade_1_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_heroupgrade_1_desc"); } }
			public static string a_heroupgrade_1_title { get { return I2.Loc.ScriptLocalization.Get("r/a_heroupgrade_1_title"); } }
			public static string a_heroupgrade_2_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_heroupgrade_2_desc"); } }
			public static string a_heroupgrade_2_title { get { return I2.Loc.ScriptLocalization.Get("r/a_heroupgrade_2_title"); } }
			public static string a_heroupgrade_3_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_heroupgrade_3_desc"); } }
			public static string a_heroupgrade_3_title { get { return I2.Loc.ScriptLocalization.Get("r/a_heroupgrade_3_title"); } }
			/// <summary>
			/// a_zone pairs _desc and _title over indices 0 to 6, fourteen accessors, and is the
			/// last a_ group. Added up, the nine groups give 8+8+10+20+8+18+12+8+14 = 106
			/// accessors.
			/// </summary>
			public static string a_zone_0_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_zone_0_desc"); } }
			public static string a_zone_0_title { get { return I2.Loc.ScriptLocalization.Get("r/a_zone_0_title"); } }
			public static string a_zone_1_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_zone_1_desc"); } }
			public static string a_zone_1_title { get { return I2.Loc.ScriptLocalization.Get("r/a_zone_1_title"); } }
			public static string a_zone_2_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_zone_2_desc"); } }
			public static string a_zone_2_title { get { return I2.Loc.ScriptLocalization.Get("r/a_zone_2_title"); } }
			public static string a_zone_3_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_zone_3_desc"); } }
			public static string a_zone_3_title { get { return I2.Loc.ScriptLocalization.Get("r/a_zone_3_title"); } }
			public static string a_zone_4_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_zone_4_desc"); } }
			public static string a_zone_4_title { get { return I2.Loc.ScriptLocalization.Get("r/a_zone_4_title"); } }
			public static string a_zone_5_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_zone_5_desc"); } }
			public static string a_zone_5_title { get { return I2.Loc.ScriptLocalization.Get("r/a_zone_5_title"); } }
			public static string a_zone_6_desc { get { return I2.Loc.ScriptLocalization.Get("r/a_zone_6_desc"); } }
			public static string a_zone_6_title { get { return I2.Loc.ScriptLocalization.Get("r/a_zone_6_title"); } }
			/// <summary>
			/// A single term with no index or suffix pattern. Like every other member it goes
			/// through Get with applyParameters false, so this accessor asks for no parameter
			/// handling of the returned text.
			/// </summary>
			public static string ads_reward_popup { get { return I2.Loc.ScriptLocalization.Get("r/ads_reward_popup"); } }
			/// <summary>
			/// First of the per-character groups. These use _description and _name for skills
			/// instead of the _desc and _title of the a_ groups, plus one _description and one
			/// _title for the character itself. black_rabbit_slime has skills 0 to 4, so it has 5×2
			/// + 2 = 12 accessors.
			/// </summary>
			public static string black_rabbit_slime_description { get { return I2.Loc.ScriptLocalization.Get("r/black_rabbit_slime_description"); } }
			public static string black_rabbit_slime_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/black_rabbit_slime_skill_0_description"); } }
			public static string black_rabbit_slime_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/black_rabbit_slime_skill_0_name"); } }
			public static string black_rabbit_slime_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/black_rabbit_slime_skill_1_description"); } }
			public static string black_rabbit_slime_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/black_rabbit_slime_skill_1_name"); } }
			public static string black_rabbit_slime_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/black_rabbit_slime_skill_2_description"); } }
			public static string black_rabbit_slime_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/black_rabbit_slime_skill_2_name"); } }
			public static string black_rabbit_slime_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/black_rabbit_slime_skill_3_description"); } }
			public static string black_rabbit_slime_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/black_rabbit_slime_skill_3_name"); } }
			public static string black_rabbit_slime_skill_4_description { get { return I2.Loc.ScriptLocalization.Get("r/black_rabbit_slime_skill_4_description"); } }
			public static string black_rabbit_slime_skill_4_name { get { return I2.Loc.ScriptLocalization.Get("r/black_rabbit_slime_skill_4_name"); } }
			/// <summary>
			/// Sorted after the skill entries because "title" follows "skill" in ordinal order, not
			/// because of any link between the two.
			/// </summary>
			public static string black_rabbit_slime_title { get { return I2.Loc.ScriptLocalization.Get("r/black_rabbit_slime_title"); } }
			/// <summary>
			/// black_slime has the same shape as black_rabbit_slime: a description, skills 0 to 4
			/// with _description and _name, and a title. That makes twelve accessors.
			/// </summary>
			public static string black_slime_description { get { return I2.Loc.ScriptLocalization.Get("r/black_slime_description"); } }
			public static string black_slime_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/black_slime_skill_0_description"); } }
			public static string black_slime_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/black_slime_skill_0_name"); } }
			public static string black_slime_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/black_slime_skill_1_description"); } }
			public static string black_slime_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/black_slime_skill_1_name"); } }
			public static string black_slime_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/black_slime_skill_2_description"); } }
			public static string black_slime_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/black_slime_skill_2_name"); } }
			public static string black_slime_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/black_slime_skill_3_description"); } }
			public static string black_slime_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/black_slime_skill_3_name"); } }
			public static string black_slime_skill_4_description { get { return I2.Loc.ScriptLocalization.Get("r/black_slime_skill_4_description"); } }
			public static string black_slime_skill_4_name { get { return I2.Loc.ScriptLocalization.Get("r/black_slime_skill_4_name"); } }
			public static string black_slime_title { get { return I2.Loc.ScriptLocalization.Get("r/black_slime_title"); } }
			/// <summary>
			/// blue_rabbit_slime has a description, skills 0 to 4 and a title, twelve accessors.
			/// </summary>
			public static string blue_rabbit_slime_description { get { return I2.Loc.ScriptLocalization.Get("r/blue_rabbit_slime_description"); } }
			public static string blue_rabbit_slime_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/blue_rabbit_slime_skill_0_description"); } }
			public static string blue_rabbit_slime_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/blue_rabbit_slime_skill_0_name"); } }
			public static string blue_rabbit_slime_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/blue_rabbit_slime_skill_1_description"); } }
			public static string blue_rabbit_slime_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/blue_rabbit_slime_skill_1_name"); } }
			public static string blue_rabbit_slime_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/blue_rabbit_slime_skill_2_description"); } }
			public static string blue_rabbit_slime_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/blue_rabbit_slime_skill_2_name"); } }
			public static string blue_rabbit_slime_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/blue_rabbit_slime_skill_3_description"); } }
			public static string blue_rabbit_slime_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/blue_rabbit_slime_skill_3_name"); } }
			public static string blue_rabbit_slime_skill_4_description { get { return I2.Loc.ScriptLocalization.Get("r/blue_rabbit_slime_skill_4_description"); } }
			public static string blue_rabbit_slime_skill_4_name { get { return I2.Loc.ScriptLocalization.Get("r/blue_rabbit_slime_skill_4_name"); } }
			public static string blue_rabbit_slime_title { get { return I2.Loc.ScriptLocalization.Get("r/blue_rabbit_slime_title"); } }
			/// <summary>
			/// Single button label term. It shares no prefix with the grouped entries around it and
			/// sits here only because of the ordinal sort.
			/// </summary>
			public static string button_ach_grab_reward { get { return I2.Loc.ScriptLocalization.Get("r/button_ach_grab_reward"); } }
			/// <summary>
			/// corgi_slime stops at skill 3, so it has four skills instead of five and 4×2 + 2 = 10
			/// accessors. A loop that assumes five skills for every character would have no
			/// corgi_slime_skill_4 property to read.
			/// </summary>
			public static string corgi_slime_description { get { return I2.Loc.ScriptLocalization.Get("r/corgi_slime_description"); } }
			public static string corgi_slime_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/corgi_slime_skill_0_description"); } }
			public static string corgi_slime_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/corgi_slime_skill_0_name"); } }
			public static string corgi_slime_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/corgi_slime_skill_1_description"); } }
			public static string corgi_slime_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/corgi_slime_skill_1_name"); } }
			public static string corgi_slime_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/corgi_slime_skill_2_description"); } }
			public static string corgi_slime_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/corgi_slime_skill_2_name"); } }
			public static string corgi_slime_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/corgi_slime_skill_3_description"); } }
			public static string corgi_slime_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/corgi_slime_skill_3_name"); } }
			public static string corgi_slime_title { get { return I2.Loc.ScriptLocalization.Get("r/corgi_slime_title"); } }
			/// <summary>
			/// croco_slime has a description, skills 0 to 4 and a title, twelve accessors.
			/// </summary>
			public static string croco_slime_description { get { return I2.Loc.ScriptLocalization.Get("r/croco_slime_description"); } }
			public static string croco_slime_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/croco_slime_skill_0_description"); } }
			public static string croco_slime_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/croco_slime_skill_0_name"); } }
			public static string croco_slime_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/croco_slime_skill_1_description"); } }
			public static string croco_slime_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/croco_slime_skill_1_name"); } }
			public static string croco_slime_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/croco_slime_skill_2_description"); } }
			public static string croco_slime_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/croco_slime_skill_2_name"); } }
			public static string croco_slime_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/croco_slime_skill_3_description"); } }
			public static string croco_slime_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/croco_slime_skill_3_name"); } }
			public static string croco_slime_skill_4_description { get { return I2.Loc.ScriptLocalization.Get("r/croco_slime_skill_4_description"); } }
			public static string croco_slime_skill_4_name { get { return I2.Loc.ScriptLocalization.Get("r/croco_slime_skill_4_name"); } }
			public static string croco_slime_title { get { return I2.Loc.ScriptLocalization.Get("r/croco_slime_title"); } }
			/// <summary>
			/// green_hair_slime has skills 0 to 3, ten accessors in all with its description and
			/// title.
			/// </summary>
			public static string green_hair_slime_description { get { return I2.Loc.ScriptLocalization.Get("r/green_hair_slime_description"); } }
			public static string green_hair_slime_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/green_hair_slime_skill_0_description"); } }
			public static string green_hair_slime_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/green_hair_slime_skill_0_name"); } }
			public static string green_hair_slime_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/green_hair_slime_skill_1_description"); } }
			public static string green_hair_slime_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/green_hair_slime_skill_1_name"); } }
			public static string green_hair_slime_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/green_hair_slime_skill_2_description"); } }
			public static string green_hair_slime_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/green_hair_slime_skill_2_name"); } }
			public static string green_hair_slime_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/green_hair_slime_skill_3_description"); } }
			public static string green_hair_slime_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/green_hair_slime_skill_3_name"); } }
			public static string green_hair_slime_title { get { return I2.Loc.ScriptLocalization.Get("r/green_hair_slime_title"); } }
			/// <summary>
			/// green_slime goes up to skill 5, so it has six skills: 6×2 + 2 = 14 accessors, one of
			/// the larger character groups.
			/// </summary>
			public static string green_slime_description { get { return I2.Loc.ScriptLocalization.Get("r/green_slime_description"); } }
			public static string green_slime_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/green_slime_skill_0_description"); } }
			public static string green_slime_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/green_slime_skill_0_name"); } }
			public static string green_slime_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/green_slime_skill_1_description"); } }
			public static string green_slime_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/green_slime_skill_1_name"); } }
			public static string green_slime_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/green_slime_skill_2_description"); } }
			public static string green_slime_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/green_slime_skill_2_name"); } }
			public static string green_slime_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/green_slime_skill_3_description"); } }
			public static string green_slime_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/green_slime_skill_3_name"); } }
			public static string green_slime_skill_4_description { get { return I2.Loc.ScriptLocalization.Get("r/green_slime_skill_4_description"); } }
			public static string green_slime_skill_4_name { get { return I2.Loc.ScriptLocalization.Get("r/green_slime_skill_4_name"); } }
			public static string green_slime_skill_5_description { get { return I2.Loc.ScriptLocalization.Get("r/green_slime_skill_5_description"); } }
			public static string green_slime_skill_5_name { get { return I2.Loc.ScriptLocalization.Get("r/green_slime_skill_5_name"); } }
			public static string green_slime_title { get { return I2.Loc.ScriptLocalization.Get("r/green_slime_title"); } }
			/// <summary>
			/// hero_dpc_first has skills 0 to 6, seven skills and so fourteen skill accessors.
			/// Unlike the slime groups it has no plain hero_dpc_first_description. Its entry-level
			/// text comes from hero_dpc_first_title and hero_dpc_first_title_description below.
			/// </summary>
			public static string hero_dpc_first_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/hero_dpc_first_skill_0_description"); } }
			public static string hero_dpc_first_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/hero_dpc_first_skill_0_name"); } }
			public static string hero_dpc_first_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/hero_dpc_first_skill_1_description"); } }
			public static string hero_dpc_first_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/hero_dpc_first_skill_1_name"); } }
			public static string hero_dpc_first_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/hero_dpc_first_skill_2_description"); } }
			public static string hero_dpc_first_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/hero_dpc_first_skill_2_name"); } }
			public static string hero_dpc_first_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/hero_dpc_first_skill_3_description"); } }
			public static string hero_dpc_first_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/hero_dpc_first_skill_3_name"); } }
			public static string hero_dpc_first_skill_4_description { get { return I2.Loc.ScriptLocalization.Get("r/hero_dpc_first_skill_4_description"); } }
			public static string hero_dpc_first_skill_4_name { get { return I2.Loc.ScriptLocalization.Get("r/hero_dpc_first_skill_4_name"); } }
			public static string hero_dpc_first_skill_5_description { get { return I2.Loc.ScriptLocalization.Get("r/hero_dpc_first_skill_5_description"); } }
			public static string hero_dpc_first_skill_5_name { get { return I2.Loc.ScriptLocalization.Get("r/hero_dpc_first_skill_5_name"); } }
			public static string hero_dpc_first_skill_6_description { get { return I2.Loc.ScriptLocalization.Get("r/hero_dpc_first_skill_6_description"); } }
			public static string hero_dpc_first_skill_6_name { get { return I2.Loc.ScriptLocalization.Get("r/hero_dpc_first_skill_6_name"); } }
			/// <summary>
			/// The title of the hero_dpc_first entry. Its companion text uses the
			/// _title_description suffix rather than _description.
			/// </summary>
			public static string hero_dpc_first_title { get { return I2.Loc.ScriptLocalization.Get("r/hero_dpc_first_title"); } }
			/// <summary>
			/// This member takes the place of a _description accessor for hero_dpc_first. Code that
			/// builds a character's description from "&lt;prefix&gt;_description" will find no such
			/// term under this prefix.
			/// </summary>
			public static string hero_dpc_first_title_description { get { return I2.Loc.ScriptLocalization.Get("r/hero_dpc_first_title_description"); } }
			/// <summary>
			/// Three m_popup_ terms: charge, hero and unlock. Each is a standalone string with no
			/// index.
			/// </summary>
			public static string m_popup_charge { get { return I2.Loc.ScriptLocalization.Get("r/m_popup_charge"); } }
			public static string m_popup_hero { get { return I2.Loc.ScriptLocalization.Get("r/m_popup_hero"); } }
			public static string m_popup_unlock { get { return I2.Loc.ScriptLocalization.Get("r/m_popup_unlock"); } }
			/// <summary>
			/// Four m_state_ terms: charge, locked, run and wait. Each is read separately, so
			/// showing a state label means picking one of these four properties.
			/// </summary>
			public static string m_state_charge { get { return I2.Loc.ScriptLocalization.Get("r/m_state_charge"); } }
			public static string m_state_locked { get { return I2.Loc.ScriptLocalization.Get("r/m_state_locked"); } }
			public static string m_state_run { get { return I2.Loc.ScriptLocalization.Get("r/m_state_run"); } }
			public static string m_state_wait { get { return I2.Loc.ScriptLocalization.Get("r/m_state_wait"); } }
			/// <summary>
			/// The magic_ section holds eight entries: clickstorm, doublemoney, energize,
			/// goldenclicks, powersurge, reload, superclicks and thedarkritual. Each has exactly
			/// four accessors, _description, _descriptionLock, _title and _titleLock, which makes
			/// 32 in all. The Lock variants are separate terms with their own translations, not a
			/// suffix added to the text.
			/// </summary>
			public static string magic_clickstorm_description { get { return I2.Loc.ScriptLocalization.Get("r/magic_clickstorm_description"); } }
			/// <summary>
			/// The descriptionLock term sorts right after its _description term because it starts
			/// with the same characters. The titleLock term follows the same rule after _title.
			/// </summary>
			public static string magic_clickstorm_descriptionLock { get { return I2.Loc.ScriptLocalization.Get("r/magic_clickstorm_descriptionLock"); } }
			public static string magic_clickstorm_title { get { return I2.Loc.ScriptLocalization.Get("r/magic_clickstorm_title"); } }
			public static string magic_clickstorm_titleLock { get { return I2.Loc.ScriptLocalization.Get("r/magic_clickstorm_titleLock"); } }
			public static string magic_doublemoney_description { get { return I2.Loc.ScriptLocalization.Get("r/magic_doublemoney_description"); } }
			public static string magic_doublemoney_descriptionLock { get { return I2.Loc.ScriptLocalization.Get("r/magic_doublemoney_descriptionLock"); } }
			public static string magic_doublemoney_title { get { return I2.Loc.ScriptLocalization.Get("r/magic_doublemoney_title"); } }
			public static string magic_doublemoney_titleLock { get { return I2.Loc.ScriptLocalization.Get("r/magic_doublemoney_titleLock"); } }
			public static string magic_energize_description { get { return I2.Loc.ScriptLocalization.Get("r/magic_energize_description"); } }
			public static string magic_energize_descriptionLock { get { return I2.Loc.ScriptLocalization.Get("r/magic_energize_descriptionLock"); } }
			public static string magic_energize_title { get { return I2.Loc.ScriptLocalization.Get("r/magic_energize_title"); } }
			public static string magic_energize_titleLock { get { return I2.Loc.ScriptLocalization.Get("r/magic_energize_titleLock"); } }
			public static string magic_goldenclicks_description { get { return I2.Loc.ScriptLocalization.Get("r/magic_goldenclicks_description"); } }
			public static string magic_goldenclicks_descriptionLock { get { return I2.Loc.ScriptLocalization.Get("r/magic_goldenclicks_descriptionLock"); } }
			public static string magic_goldenclicks_title { get { return I2.Loc.ScriptLocalization.Get("r/magic_goldenclicks_title"); } }
			public static string magic_goldenclicks_titleLock { get { return I2.Loc.ScriptLocalization.Get("r/magic_goldenclicks_titleLock"); } }
			public static string magic_powersurge_description { get { return I2.Loc.ScriptLocalization.Get("r/magic_powersurge_description"); } }
			public static string magic_powersurge_descriptionLock { get { return I2.Loc.ScriptLocalization.Get("r/magic_powersurge_descriptionLock"); } }
			public static string magic_powersurge_title { get { return I2.Loc.ScriptLocalization.Get("r/magic_powersurge_title"); } }
			public static string magic_powersurge_titleLock { get { return I2.Loc.ScriptLocalization.Get("r/magic_powersurge_titleLock"); } }
			public static string magic_reload_description { get { return I2.Loc.ScriptLocalization.Get("r/magic_reload_description"); } }
			public static string magic_reload_descriptionLock { get { return I2.Loc.ScriptLocalization.Get("r/magic_reload_descriptionLock"); } }
			public static string magic_reload_title { get { return I2.Loc.ScriptLocalization.Get("r/magic_reload_title"); } }
			public static string magic_reload_titleLock { get { return I2.Loc.ScriptLocalization.Get("r/magic_reload_titleLock"); } }
			public static string magic_superclicks_description { get { return I2.Loc.ScriptLocalization.Get("r/magic_superclicks_description"); } }
			public static string magic_superclicks_descriptionLock { get { return I2.Loc.ScriptLocalization.Get("r/magic_superclicks_descriptionLock"); } }
			public static string magic_superclicks_title { get { return I2.Loc.ScriptLocalization.Get("r/magic_superclicks_title"); } }
			public static string magic_superclicks_titleLock { get { return I2.Loc.ScriptLocalization.Get("r/magic_superclicks_titleLock"); } }
			public static string magic_thedarkritual_description { get { return I2.Loc.ScriptLocalization.Get("r/magic_thedarkritual_description"); } }
			public static string magic_thedarkritual_descriptionLock { get { return I2.Loc.ScriptLocalization.Get("r/magic_thedarkritual_descriptionLock"); } }
			public static string magic_thedarkritual_title { get { return I2.Loc.ScriptLocalization.Get("r/magic_thedarkritual_title"); } }
			public static string magic_thedarkritual_titleLock { get { return I2.Loc.ScriptLocalization.Get("r/magic_thedarkritual_titleLock"); } }
			/// <summary>
			/// Three model_name_ terms: hamster_slime, rabbit_slime and slime. They are separate
			/// from the per-character groups of similar names. No hamster_slime character group
			/// exists in this class.
			/// </summary>
			public static string model_name_hamster_slime { get { return I2.Loc.ScriptLocalization.Get("r/model_name_hamster_slime"); } }
			public static string model_name_rabbit_slime { get { return I2.Loc.ScriptLocalization.Get("r/model_name_rabbit_slime"); } }
			public static string model_name_slime { get { return I2.Loc.ScriptLocalization.Get("r/model_name_slime"); } }
			/// <summary>
			/// orange_slime has a description, skills 0 to 3 and a title, ten accessors.
			/// </summary>
			public static string orange_slime_description { get { return I2.Loc.ScriptLocalization.Get("r/orange_slime_description"); } }
			public static string orange_slime_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/orange_slime_skill_0_description"); } }
			public static string orange_slime_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/orange_slime_skill_0_name"); } }
			public static string orange_slime_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/orange_slime_skill_1_description"); } }
			public static string orange_slime_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/orange_slime_skill_1_name"); } }
			public static string orange_slime_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/orange_slime_skill_2_description"); } }
			public static string orange_slime_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/orange_slime_skill_2_name"); } }
			public static string orange_slime_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/orange_slime_skill_3_description"); } }
			public static string orange_slime_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/orange_slime_skill_3_name"); } }
			public static string orange_slime_title { get { return I2.Loc.ScriptLocalization.Get("r/orange_slime_title"); } }
			/// <summary>
			/// panda_slime has a description, skills 0 to 4 and a title, twelve accessors.
			/// </summary>
			public static string panda_slime_description { get { return I2.Loc.ScriptLocalization.Get("r/panda_slime_description"); } }
			public static string panda_slime_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/panda_slime_skill_0_description"); } }
			public static string panda_slime_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/panda_slime_skill_0_name"); } }
			public static string panda_slime_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/panda_slime_skill_1_description"); } }
			public static string panda_slime_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/panda_slime_skill_1_name"); } }
			public static string panda_slime_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/panda_slime_skill_2_description"); } }
			public static string panda_slime_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/panda_slime_skill_2_name"); } }
			public static string panda_slime_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/panda_slime_skill_3_description"); } }
			public static string panda_slime_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/panda_slime_skill_3_name"); } }
			public static string panda_slime_skill_4_description { get { return I2.Loc.ScriptLocalization.Get("r/panda_slime_skill_4_description"); } }
			public static string panda_slime_skill_4_name { get { return I2.Loc.ScriptLocalization.Get("r/panda_slime_skill_4_name"); } }
			public static string panda_slime_title { get { return I2.Loc.ScriptLocalization.Get("r/panda_slime_title"); } }
			/// <summary>
			/// piggy_slime has a description, skills 0 to 3 and a title, ten accessors.
			/// </summary>
			public static string piggy_slime_description { get { return I2.Loc.ScriptLocalization.Get("r/piggy_slime_description"); } }
			public static string piggy_slime_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/piggy_slime_skill_0_description"); } }
			public static string piggy_slime_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/piggy_slime_skill_0_name"); } }
			public static string piggy_slime_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/piggy_slime_skill_1_description"); } }
			public static string piggy_slime_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/piggy_slime_skill_1_name"); } }
			public static string piggy_slime_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/piggy_slime_skill_2_description"); } }
			public static string piggy_slime_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/piggy_slime_skill_2_name"); } }
			public static string piggy_slime_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/piggy_slime_skill_3_description"); } }
			public static string piggy_slime_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/piggy_slime_skill_3_name"); } }
			public static string piggy_slime_title { get { return I2.Loc.ScriptLocalization.Get("r/piggy_slime_title"); } }
			/// <summary>
			/// Five popup_ terms: new_zone, not_enough_coins, not_enough_rubies,
			/// watch_ads_for_rubies and watch_ads_on_start_rubies. They sort as listed because
			/// "new" comes before "not" and "for" before "on".
			/// </summary>
			public static string popup_new_zone { get { return I2.Loc.ScriptLocalization.Get("r/popup_new_zone"); } }
			public static string popup_not_enough_coins { get { return I2.Loc.ScriptLocalization.Get("r/popup_not_enough_coins"); } }
			public static string popup_not_enough_rubies { get { return I2.Loc.ScriptLocalization.Get("r/popup_not_enough_rubies"); } }
			public static string popup_watch_ads_for_rubies { get { return I2.Loc.ScriptLocalization.Get("r/popup_watch_ads_for_rubies"); } }
			public static string popup_watch_ads_on_start_rubies { get { return I2.Loc.ScriptLocalization.Get("r/popup_watch_ads_on_start_rubies"); } }
			/// <summary>
			/// purchase_ goes back to the _desc/_title pairing of the a_ groups, over indices 0 to
			/// 5: twelve accessors.
			/// </summary>
			public static string purchase_0_desc { get { return I2.Loc.ScriptLocalization.Get("r/purchase_0_desc"); } }
			public static string purchase_0_title { get { return I2.Loc.ScriptLocalization.Get("r/purchase_0_title"); } }
			public static string purchase_1_desc { get { return I2.Loc.ScriptLocalization.Get("r/purchase_1_desc"); } }
			public static string purchase_1_title { get { return I2.Loc.ScriptLocalization.Get("r/purchase_1_title"); } }
			public static string purchase_2_desc { get { return I2.Loc.ScriptLocalization.Get("r/purchase_2_desc"); } }
			public static string purchase_2_title { get { return I2.Loc.ScriptLocalization.Get("r/purchase_2_title"); } }
			public static string purchase_3_desc { get { return I2.Loc.ScriptLocalization.Get("r/purchase_3_desc"); } }
			public static string purchase_3_title { get { return I2.Loc.ScriptLocalization.Get("r/purchase_3_title"); } }
			public static string purchase_4_desc { get { return I2.Loc.ScriptLocalization.Get("r/purchase_4_desc"); } }
			public static string purchase_4_title { get { return I2.Loc.ScriptLocalization.Get("r/purchase_4_title"); } }
			public static string purchase_5_desc { get { return I2.Loc.ScriptLocalization.Get("r/purchase_5_desc"); } }
			public static string purchase_5_title { get { return I2.Loc.ScriptLocalization.Get("r/purchase_5_title"); } }
			/// <summary>
			/// Standalone term. It sorts after purchase_5_title because 'c' follows the digits in
			/// ordinal order.
			/// </summary>
			public static string purchase_curences { get { return I2.Loc.ScriptLocalization.Get("r/purchase_curences"); } }
			/// <summary>
			/// purple_hair_slime goes up to skill 5, six skills, so it has 14 accessors with its
			/// description and title.
			/// </summary>
			public static string purple_hair_slime_description { get { return I2.Loc.ScriptLocalization.Get("r/purple_hair_slime_description"); } }
			public static string purple_hair_slime_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/purple_hair_slime_skill_0_description"); } }
			public static string purple_hair_slime_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/purple_hair_slime_skill_0_name"); } }
			public static string purple_hair_slime_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/purple_hair_slime_skill_1_description"); } }
			public static string purple_hair_slime_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/purple_hair_slime_skill_1_name"); } }
			public static string purple_hair_slime_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/purple_hair_slime_skill_2_description"); } }
			public static string purple_hair_slime_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/purple_hair_slime_skill_2_name"); } }
			public static string purple_hair_slime_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/purple_hair_slime_skill_3_description"); } }
			public static string purple_hair_slime_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/purple_hair_slime_skill_3_name"); } }
			public static string purple_hair_slime_skill_4_description { get { return I2.Loc.ScriptLocalization.Get("r/purple_hair_slime_skill_4_description"); } }
			public static string purple_hair_slime_skill_4_name { get { return I2.Loc.ScriptLocalization.Get("r/purple_hair_slime_skill_4_name"); } }
			public static string purple_hair_slime_skill_5_description { get { return I2.Loc.ScriptLocalization.Get("r/purple_hair_slime_skill_5_description"); } }
			public static string purple_hair_slime_skill_5_name { get { return I2.Loc.ScriptLocalization.Get("r/purple_hair_slime_skill_5_name"); } }
			public static string purple_hair_slime_title { get { return I2.Loc.ScriptLocalization.Get("r/purple_hair_slime_title"); } }
			/// <summary>
			/// rabbit_slime has skill accessors 0 to 3 only. There is no rabbit_slime_description
			/// or rabbit_slime_title member, so the character-level text pattern used by the other
			/// slime groups does not hold under this prefix.
			/// </summary>
			public static string rabbit_slime_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/rabbit_slime_skill_0_description"); } }
			public static string rabbit_slime_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/rabbit_slime_skill_0_name"); } }
			public static string rabbit_slime_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/rabbit_slime_skill_1_description"); } }
			public static string rabbit_slime_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/rabbit_slime_skill_1_name"); } }
			public static string rabbit_slime_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/rabbit_slime_skill_2_description"); } }
			public static string rabbit_slime_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/rabbit_slime_skill_2_name"); } }
			public static string rabbit_slime_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/rabbit_slime_skill_3_description"); } }
			public static string rabbit_slime_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/rabbit_slime_skill_3_name"); } }
			/// <summary>
			/// raccoon_slime has a description, skills 0 to 4 and a title, twelve accessors.
			/// </summary>
			public static string raccoon_slime_description { get { return I2.Loc.ScriptLocalization.Get("r/raccoon_slime_description"); } }
			public static string raccoon_slime_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/raccoon_slime_skill_0_description"); } }
			public static string raccoon_slime_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/raccoon_slime_skill_0_name"); } }
			public static string raccoon_slime_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/raccoon_slime_skill_1_description"); } }
			public static string raccoon_slime_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/raccoon_slime_skill_1_name"); } }
			public static string raccoon_slime_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/raccoon_slime_skill_2_description"); } }
			public static string raccoon_slime_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/raccoon_slime_skill_2_name"); } }
			public static string raccoon_slime_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/raccoon_slime_skill_3_description"); } }
			public static string raccoon_slime_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/raccoon_slime_skill_3_name"); } }
			public static string raccoon_slime_skill_4_description { get { return I2.Loc.ScriptLocalization.Get("r/raccoon_slime_skill_4_description"); } }
			public static string raccoon_slime_skill_4_name { get { return I2.Loc.ScriptLocalization.Get("r/raccoon_slime_skill_4_name"); } }
			public static string raccoon_slime_title { get { return I2.Loc.ScriptLocalization.Get("r/raccoon_slime_title"); } }
			/// <summary>
			/// red_rabbit_slime goes up to skill 5, six skills and fourteen accessors in all.
			/// </summary>
			public static string red_rabbit_slime_description { get { return I2.Loc.ScriptLocalization.Get("r/red_rabbit_slime_description"); } }
			public static string red_rabbit_slime_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/red_rabbit_slime_skill_0_description"); } }
			public static string red_rabbit_slime_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/red_rabbit_slime_skill_0_name"); } }
			public static string red_rabbit_slime_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/red_rabbit_slime_skill_1_description"); } }
			public static string red_rabbit_slime_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/red_rabbit_slime_skill_1_name"); } }
			public static string red_rabbit_slime_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/red_rabbit_slime_skill_2_description"); } }
			public static string red_rabbit_slime_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/red_rabbit_slime_skill_2_name"); } }
			public static string red_rabbit_slime_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/red_rabbit_slime_skill_3_description"); } }
			public static string red_rabbit_slime_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/red_rabbit_slime_skill_3_name"); } }
			public static string red_rabbit_slime_skill_4_description { get { return I2.Loc.ScriptLocalization.Get("r/red_rabbit_slime_skill_4_description"); } }
			public static string red_rabbit_slime_skill_4_name { get { return I2.Loc.ScriptLocalization.Get("r/red_rabbit_slime_skill_4_name"); } }
			public static string red_rabbit_slime_skill_5_description { get { return I2.Loc.ScriptLocalization.Get("r/red_rabbit_slime_skill_5_description"); } }
			public static string red_rabbit_slime_skill_5_name { get { return I2.Loc.ScriptLocalization.Get("r/red_rabbit_slime_skill_5_name"); } }
			public static string red_rabbit_slime_title { get { return I2.Loc.ScriptLocalization.Get("r/red_rabbit_slime_title"); } }
			/// <summary>
			/// red_slime has a description, skills 0 to 4 and a title, twelve accessors. It sorts
			/// after red_rabbit_slime because 'r' comes before 's'.
			/// </summary>
			public static string red_slime_description { get { return I2.Loc.ScriptLocalization.Get("r/red_slime_description"); } }
			public static string red_slime_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/red_slime_skill_0_description"); } }
			public static string red_slime_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/red_slime_skill_0_name"); } }
			public static string red_slime_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/red_slime_skill_1_description"); } }
			public static string red_slime_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/red_slime_skill_1_name"); } }
			public static string red_slime_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/red_slime_skill_2_description"); } }
			public static string red_slime_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/red_slime_skill_2_name"); } }
			public static string red_slime_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/red_slime_skill_3_description"); } }
			public static string red_slime_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/red_slime_skill_3_name"); } }
			public static string red_slime_skill_4_description { get { return I2.Loc.ScriptLocalization.Get("r/red_slime_skill_4_description"); } }
			public static string red_slime_skill_4_name { get { return I2.Loc.ScriptLocalization.Get("r/red_slime_skill_4_name"); } }
			public static string red_slime_title { get { return I2.Loc.ScriptLocalization.Get("r/red_slime_title"); } }
			/// <summary>
			/// ribbit_slime is the reverse of rabbit_slime: it has only a description and a title,
			/// and no skill accessors. A lookup of any ribbit_slime_skill_ member has no property
			/// here.
			/// </summary>
			public static string ribbit_slime_description { get { return I2.Loc.ScriptLocalization.Get("r/ribbit_slime_description"); } }
			public static string ribbit_slime_title { get { return I2.Loc.ScriptLocalization.Get("r/ribbit_slime_title"); } }
			/// <summary>
			/// rose_hair_slime has a description, skills 0 to 4 and a title, twelve accessors.
			/// </summary>
			public static string rose_hair_slime_description { get { return I2.Loc.ScriptLocalization.Get("r/rose_hair_slime_description"); } }
			public static string rose_hair_slime_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/rose_hair_slime_skill_0_description"); } }
			public static string rose_hair_slime_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/rose_hair_slime_skill_0_name"); } }
			public static string rose_hair_slime_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/rose_hair_slime_skill_1_description"); } }
			public static string rose_hair_slime_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/rose_hair_slime_skill_1_name"); } }
			public static string rose_hair_slime_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/rose_hair_slime_skill_2_description"); } }
			public static string rose_hair_slime_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/rose_hair_slime_skill_2_name"); } }
			public static string rose_hair_slime_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/rose_hair_slime_skill_3_description"); } }
			public static string rose_hair_slime_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/rose_hair_slime_skill_3_name"); } }
			public static string rose_hair_slime_skill_4_description { get { return I2.Loc.ScriptLocalization.Get("r/rose_hair_slime_skill_4_description"); } }
			public static string rose_hair_slime_skill_4_name { get { return I2.Loc.ScriptLocalization.Get("r/rose_hair_slime_skill_4_name"); } }
			public static string rose_hair_slime_title { get { return I2.Loc.ScriptLocalization.Get("r/rose_hair_slime_title"); } }
			/// <summary>
			/// Shop items pair _description and _title for auto_clicker, double_dpc, double_money
			/// and unlock_magic. double_dps is named differently below.
			/// </summary>
			public static string shop_auto_clicker_description { get { return I2.Loc.ScriptLocalization.Get("r/shop_auto_clicker_description"); } }
			public static string shop_auto_clicker_title { get { return I2.Loc.ScriptLocalization.Get("r/shop_auto_clicker_title"); } }
			/// <summary>
			/// Three shop_button_ labels: free_rubies, get_more and the plain shop_button_text.
			/// </summary>
			public static string shop_button_free_rubies { get { return I2.Loc.ScriptLocalization.Get("r/shop_button_free_rubies"); } }
			public static string shop_button_get_more { get { return I2.Loc.ScriptLocalization.Get("r/shop_button_get_more"); } }
			public static string shop_button_text { get { return I2.Loc.ScriptLocalization.Get("r/shop_button_text"); } }
			public static string shop_double_dpc_description { get { return I2.Loc.ScriptLocalization.Get("r/shop_double_dpc_description"); } }
			public static string shop_double_dpc_title { get { return I2.Loc.ScriptLocalization.Get("r/shop_double_dpc_title"); } }
			/// <summary>
			/// double_dps has _title and _title_description instead of _description and _title.
			/// Code that builds shop text from "&lt;item&gt;_description" finds no such term for
			/// double_dps.
			/// </summary>
			public static string shop_double_dps_title { get { return I2.Loc.ScriptLocalization.Get("r/shop_double_dps_title"); } }
			public static string shop_double_dps_title_description { get { return I2.Loc.ScriptLocalization.Get("r/shop_double_dps_title_description"); } }
			public static string shop_double_money_description { get { return I2.Loc.ScriptLocalization.Get("r/shop_double_money_description"); } }
			public static string shop_double_money_title { get { return I2.Loc.ScriptLocalization.Get("r/shop_double_money_title"); } }
			public static string shop_unlock_magic_description { get { return I2.Loc.ScriptLocalization.Get("r/shop_unlock_magic_description"); } }
			public static string shop_unlock_magic_title { get { return I2.Loc.ScriptLocalization.Get("r/shop_unlock_magic_title"); } }
			/// <summary>
			/// Three skill_error_ terms. Each is a fixed message picked by choosing the property,
			/// since none takes an argument.
			/// </summary>
			public static string skill_error_alredy_bought { get { return I2.Loc.ScriptLocalization.Get("r/skill_error_alredy_bought"); } }
			public static string skill_error_not_enouth_money { get { return I2.Loc.ScriptLocalization.Get("r/skill_error_not_enouth_money"); } }
			public static string skill_error_not_low_level { get { return I2.Loc.ScriptLocalization.Get("r/skill_error_not_low_level"); } }
			/// <summary>
			/// Standalone terms for the store title and for the term "r/test". Both go through the
			/// same Get path as every other member.
			/// </summary>
			public static string store_title { get { return I2.Loc.ScriptLocalization.Get("r/store_title"); } }
			public static string test { get { return I2.Loc.ScriptLocalization.Get("r/test"); } }
			/// <summary>
			/// text_DPS and text_DPT each have a _value companion term. Get is called with
			/// applyParameters false, so this accessor requests no I2 parameter handling of the
			/// returned text, and any runtime number shown with it is handled by the caller.
			/// </summary>
			public static string text_DPS { get { return I2.Loc.ScriptLocalization.Get("r/text_DPS"); } }
			public static string text_DPS_value { get { return I2.Loc.ScriptLocalization.Get("r/text_DPS_value"); } }
			public static string text_DPT { get { return I2.Loc.ScriptLocalization.Get("r/text_DPT"); } }
			public static string text_DPT_value { get { return I2.Loc.ScriptLocalization.Get("r/text_DPT_value"); } }
			/// <summary>
			/// text_buy and text_buy_skill_button are two separate terms. The longer name sorts
			/// after the shorter because it starts with the same characters.
			/// </summary>
			public static string text_buy { get { return I2.Loc.ScriptLocalization.Get("r/text_buy"); } }
			public static string text_buy_skill_button { get { return I2.Loc.ScriptLocalization.Get("r/text_buy_skill_button"); } }
			public static string text_conins { get { return I2.Loc.ScriptLocalization.Get("r/text_conins"); } }
			public static string text_later { get { return I2.Loc.ScriptLocalization.Get("r/text_later"); } }
			/// <summary>
			/// text_lvl, text_lvl_up and text_lvl_value are three independent terms.
			/// text_lvl_value, like the other _value terms, is fetched without parameter handling.
			/// </summary>
			public static string text_lvl { get { return I2.Loc.ScriptLocalization.Get("r/text_lvl"); } }
			public static string text_lvl_up { get { return I2.Loc.ScriptLocalization.Get("r/text_lvl_up"); } }
			public static string text_lvl_value { get { return I2.Loc.ScriptLocalization.Get("r/text_lvl_value"); } }
			/// <summary>
			/// text_no, text_ok, text_sure, text_yes and text_later are short answer labels spread
			/// through the sorted list. text_sure and text_yes sit among other text_ members rather
			/// than next to text_no.
			/// </summary>
			public static string text_no { get { return I2.Loc.ScriptLocalization.Get("r/text_no"); } }
			public static string text_ok { get { return I2.Loc.ScriptLocalization.Get("r/text_ok"); } }
			/// <summary>
			/// Standalone label term. Its name shares no prefix with the shop_ or popup_ rubies
			/// terms, although the words overlap.
			/// </summary>
			public static string text_ruby_shop { get { return I2.Loc.ScriptLocalization.Get("r/text_ruby_shop"); } }
			public static string text_sure { get { return I2.Loc.ScriptLocalization.Get("r/text_sure"); } }
			public static string text_use { get { return I2.Loc.ScriptLocalization.Get("r/text_use"); } }
			public static string text_yes { get { return I2.Loc.ScriptLocalization.Get("r/text_yes"); } }
			/// <summary>
			/// text_your_army and text_your_magic come after text_yes because "yo" follows "ye" in
			/// ordinal order.
			/// </summary>
			public static string text_your_army { get { return I2.Loc.ScriptLocalization.Get("r/text_your_army"); } }
			public static string text_your_magic { get { return I2.Loc.ScriptLocalization.Get("r/text_your_magic"); } }
			/// <summary>
			/// Two zone label terms, text_zone_deset and text_zone_forest. They are separate from
			/// the indexed a_zone_ group above and are not tied to its indices.
			/// </summary>
			public static string text_zone_deset { get { return I2.Loc.ScriptLocalization.Get("r/text_zone_deset"); } }
			public static string text_zone_forest { get { return I2.Loc.ScriptLocalization.Get("r/text_zone_forest"); } }
			/// <summary>
			/// yellow_slime is the last member of r: a description, skills 0 to 3 and a title, ten
			/// accessors. The a_ sort rule puts it last because 'y' is the highest leading letter
			/// among the names.
			/// </summary>
			public static string yellow_slime_description { get { return I2.Loc.ScriptLocalization.Get("r/yellow_slime_description"); } }
			public static string yellow_slime_skill_0_description { get { return I2.Loc.ScriptLocalization.Get("r/yellow_slime_skill_0_description"); } }
			public static string yellow_slime_skill_0_name { get { return I2.Loc.ScriptLocalization.Get("r/yellow_slime_skill_0_name"); } }
			public static string yellow_slime_skill_1_description { get { return I2.Loc.ScriptLocalization.Get("r/yellow_slime_skill_1_description"); } }
			public static string yellow_slime_skill_1_name { get { return I2.Loc.ScriptLocalization.Get("r/yellow_slime_skill_1_name"); } }
			public static string yellow_slime_skill_2_description { get { return I2.Loc.ScriptLocalization.Get("r/yellow_slime_skill_2_description"); } }
			public static string yellow_slime_skill_2_name { get { return I2.Loc.ScriptLocalization.Get("r/yellow_slime_skill_2_name"); } }
			public static string yellow_slime_skill_3_description { get { return I2.Loc.ScriptLocalization.Get("r/yellow_slime_skill_3_description"); } }
			public static string yellow_slime_skill_3_name { get { return I2.Loc.ScriptLocalization.Get("r/yellow_slime_skill_3_name"); } }
			public static string yellow_slime_title { get { return I2.Loc.ScriptLocalization.Get("r/yellow_slime_title"); } }
		}
		
		/// <summary>
		/// Runs once, before the first access to any static member of ScriptLocalization. The first
		/// Get call made by an r property counts as such an access. At that moment it overwrites
		/// LocalizationManager.CurrentLanguage, so a language put on the manager before that first
		/// access is replaced by this choice. A language set on the manager afterwards stays,
		/// because the constructor does not run again. Each branch assigns a SystemLanguage enum
		/// name as the language string.
		/// </summary>
		static ScriptLocalization()
		{
			// The system language is read only here, once. A change of device language while the
			// app is running does not reach CurrentLanguage through this class.
			SystemLanguage lang = Application.systemLanguage;
			// Matching on the name rather than on one enum value catches every Chinese variant.
			// SystemLanguage has Chinese, ChineseSimplified and ChineseTraditional, and each name
			// contains "Chinese". For example, "ChineseTraditional".Contains("Chinese") is true.
			// Because this test comes first, no later branch ever sees a Chinese value.
			if (lang.ToString().Contains(SystemLanguage.Chinese.ToString()))
			{
				// All Chinese variants collapse to the single name "Chinese". ChineseSimplified
				// and ChineseTraditional therefore get the same language string.
				LocalizationManager.CurrentLanguage = SystemLanguage.Chinese.ToString();
			}
			else if (lang == SystemLanguage.Belarusian || lang == SystemLanguage.Russian || lang == SystemLanguage.Ukrainian)
			{
				// Belarusian, Russian and Ukrainian all map to "Russian". A device set to
				// Ukrainian gets the same CurrentLanguage value as one set to Russian.
				LocalizationManager.CurrentLanguage = SystemLanguage.Russian.ToString();
			}
			else if (lang == SystemLanguage.Japanese || lang == SystemLanguage.Swedish || lang == SystemLanguage.French || lang == SystemLanguage.Norwegian || lang == SystemLanguage.German || lang == SystemLanguage.Korean || lang == SystemLanguage.Italian || lang == SystemLanguage.Spanish)
			{
				// These eight languages keep their own enum name: SystemLanguage.German becomes
				// "German" and Korean becomes "Korean". A language missing from this list falls
				// through to English, so supporting another one means adding it to this condition
				// or to one of the branches above.
				LocalizationManager.CurrentLanguage = lang.ToString();
			}
			else
			{
				// Every other system language ends up here, including SystemLanguage.Unknown and
				// English itself. For example, Portuguese or Dutch gives CurrentLanguage
				// "English".
				LocalizationManager.CurrentLanguage = SystemLanguage.English.ToString();
			}
		}

		/// <summary>
		/// The single lookup path for the r properties. They pass only Term, so they always use
		/// FixForRTL true, maxLineLengthForRTL 0, ignoreRTLnumbers true, applyParameters false,
		/// localParametersRoot null and overrideLanguage null. Callers of Get can override any of
		/// these. The first call from anywhere also triggers the static constructor, so the
		/// language is already set before GetTranslation runs.
		/// </summary>
		public static string Get (string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, GameObject localParametersRoot = null, string overrideLanguage = null) 
		{
			// All seven arguments go to LocalizationManager.GetTranslation in the same order. Its
			// result is returned unchanged, with no null check or fallback here. Whatever the
			// manager returns for an unknown term reaches the caller of the r property as is.
			return I2.Loc.LocalizationManager.GetTranslation (Term, FixForRTL, maxLineLengthForRTL, ignoreRTLnumbers, applyParameters, localParametersRoot, overrideLanguage);
		}
	} 
}
