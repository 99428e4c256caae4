/// <summary>
/// Holds achievement identifiers as public string constants in one static class, so callers refer
/// to a field name instead of repeating the literal. Each field name is the lower-case form of its
/// value with the ACHIEVEMENT_ID_ prefix dropped; for example, achievement_sly holds
/// ACHIEVEMENT_ID_SLY. Because the members are const, their values are copied into each calling
/// assembly at build time, so changing a value requires rebuilding every assembly that uses it. The
/// class is static and has no state or methods.
/// </summary>
public static class GPGSIds
{
	public const string achievement_sly = "ACHIEVEMENT_ID_SLY";

    public const string achievement_precise = "ACHIEVEMENT_ID_PRECISE";

    public const string achievement_muscular = "ACHIEVEMENT_ID_MUSCULAR";

    public const string achievement_veteran = "ACHIEVEMENT_ID_VETERAN";

    public const string achievement_big_lout = "ACHIEVEMENT_ID_BIG_LOUT";

    public const string achievement_great_summoner = "ACHIEVEMENT_ID_GREAT_SUMMONER";

    public const string achievement_amateur = "ACHIEVEMENT_ID_AMATEUR";

    public const string achievement_the_legend_starts_now = "ACHIEVEMENT_ID_THE_LEGEND_STARTS_NOW";

    public const string achievement_eggs_on_the_plate = "ACHIEVEMENT_ID_EGGS_ON_THE_PLATE";

    public const string achievement_hero = "ACHIEVEMENT_ID_HERO";

    public const string achievement_nimble = "ACHIEVEMENT_ID_NIMBLE";

    public const string achievement_altruistic = "ACHIEVEMENT_ID_ALTRUISTIC";

    public const string achievement_attentive = "ACHIEVEMENT_ID_ATTENTIVE";

    public const string achievement_with_the_big_boys = "ACHIEVEMENT_ID_WITH_THE_BIG_BOYS";

    public const string achievement_tenacious = "ACHIEVEMENT_ID_TENACIOUS";

    public const string achievement_warming_up = "ACHIEVEMENT_ID_WARMING_UP";

    public const string achievement_master_of_time = "ACHIEVEMENT_ID_MASTER_OF_TIME";

    public const string achievement_supreme = "ACHIEVEMENT_ID_SUPREME";

    public const string achievement_timely = "ACHIEVEMENT_ID_TIMELY";

    public const string achievement_combattive = "ACHIEVEMENT_ID_COMBATTIVE";

    public const string achievement_eagle_eye = "ACHIEVEMENT_ID_EAGLE_EYE";

    public const string achievement_empathic = "ACHIEVEMENT_ID_EMPATHIC";

    public const string achievement_god = "ACHIEVEMENT_ID_GOD";

    public const string achievement_osamodas_is_that_you = "ACHIEVEMENT_ID_OSAMODAS_IS_THAT_YOU";

    public const string achievement_eco = "ACHIEVEMENT_ID_ECO";

    public const string achievement_incredible = "ACHIEVEMENT_ID_INCREDIBLE";

    public const string achievement_delicately = "ACHIEVEMENT_ID_DELICATELY";

    public const string achievement_collector = "ACHIEVEMENT_ID_COLLECTOR";

    public const string achievement_heads_or_tails = "ACHIEVEMENT_ID_HEADS_OR_TAILS";

    public const string achievement_sylvan_sorcerer = "ACHIEVEMENT_ID_SYLVAN_SORCERER";

    public const string achievement_divine = "ACHIEVEMENT_ID_DIVINE";

    public const string achievement_poker_face = "ACHIEVEMENT_ID_POKER_FACE";

    public const string achievement_natures_champion = "ACHIEVEMENT_ID_NATURES_CHAMPION";

    public const string achievement_always_a_step_ahead = "ACHIEVEMENT_ID_ALWAYS_A_STEP_AHEAD";

    public const string achievement_performer_of_miracles = "ACHIEVEMENT_ID_PERFORMER_OF_MIRACLES";

    public const string achievement_time_to_get_serious = "ACHIEVEMENT_ID_TIME_TO_GET_SERIOUS";

    public const string achievement_trader = "ACHIEVEMENT_ID_TRADER";

    public const string achievement_blood_rush = "ACHIEVEMENT_ID_BLOOD_RUSH";

    public const string achievement_spellbound = "ACHIEVEMENT_ID_SPELLBOUND";

    public const string achievement_vicious = "ACHIEVEMENT_ID_VICIOUS";

    public const string achievement_berserk = "ACHIEVEMENT_ID_BERSERK";

    public const string achievement_sneaky = "ACHIEVEMENT_ID_SNEAKY";

    public const string achievement_marathon = "ACHIEVEMENT_ID_MARATHON";

    public const string achievement_loaded_dice = "ACHIEVEMENT_ID_LOADED_DICE";
}
