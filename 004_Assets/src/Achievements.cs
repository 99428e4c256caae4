/*
 * Keeps a fixed catalogue of achievements and finds one by its numeric id or by the id the social
 * platform uses. Each Achievement builds its name from its id. It chooses its social id by
 * platform each time it is read: the Android id on Android, the name elsewhere. Achievements holds
 * one static instance per entry, and the list iterator yields every one of them. Both lookups scan
 * that sequence in order and return the first match, or null when none matches.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Achievement
{
	/// <summary>
	/// The name is always "QUEST_" followed by the id in decimal, so id 669 gives "QUEST_669"; step
	/// defaults to 1 when not given.
	/// </summary>
	public Achievement (uint id, string androidId, int step = 1)
	{
		this.id = id;
		this.name = "QUEST_" + id;
		this.androidId = androidId;
		this.step = step;
	}

	public uint id { get; private set; }
	/// <summary>
	/// Every entry in the catalogue passes 1 here except great_summoner, which passes 10.
	/// </summary>
	public int step { get; private set; }
	public string name { get; private set; }
	/// <summary>
	/// Private and read only through socialId, so it matters only when the app runs on Android.
	/// </summary>
	private string androidId { get; set; }

	public string socialId
	{
		get
		{
			// Evaluated on each read, so the same instance answers with its Android id on Android
			// and with "QUEST_" plus its id on every other platform. Callers of GetBySocialId must
			// pass the form that matches the platform they run on.
			return Application.platform != RuntimePlatform.Android ? name : androidId;
		}
	}
}

public class Achievements
{
	/// <summary>
	/// The 44 ids declared here are all distinct, so GetById can match at most one entry. A new
	/// entry must also be yielded by list, or neither lookup will ever find it.
	/// </summary>
	private static readonly Achievement muscular = new Achievement (669, "<ACHIEVEMENT_ID_MUSCULAR>", 1 );
	private static readonly Achievement combattive = new Achievement(89, "<ACHIEVEMENT_ID_COMBATTIVE>", 1 );
	private static readonly Achievement big_lout = new Achievement(93, "<ACHIEVEMENT_ID_BIG_LOUT>", 1 );
	private static readonly Achievement heads_or_tails = new Achievement(576, "<ACHIEVEMENT_ID_HEADS_OR_TAILS>", 1 );
	private static readonly Achievement poker_face = new Achievement(39, "<ACHIEVEMENT_ID_POKER_FACE>", 1 );
	private static readonly Achievement loaded_dice = new Achievement(13, "<ACHIEVEMENT_ID_LOADED_DICE>", 1 );
	private static readonly Achievement nimble = new Achievement(964, "<ACHIEVEMENT_ID_NIMBLE>", 1 );
	private static readonly Achievement precise = new Achievement(18, "<ACHIEVEMENT_ID_PRECISE>", 1 );
	private static readonly Achievement eagle_eye = new Achievement(10, "<ACHIEVEMENT_ID_EAGLE_EYE>", 1 );
	private static readonly Achievement empathic = new Achievement(709, "<ACHIEVEMENT_ID_EMPATHIC>", 1 );
	private static readonly Achievement attentive = new Achievement(76, "<ACHIEVEMENT_ID_ATTENTIVE>", 1 );
	private static readonly Achievement altruistic = new Achievement(45, "<ACHIEVEMENT_ID_ALTRUISTIC>", 1 );
	private static readonly Achievement tenacious = new Achievement(180, "<ACHIEVEMENT_ID_TENACIOUS>", 1 );
	private static readonly Achievement berserk = new Achievement(20, "<ACHIEVEMENT_ID_BERSERK>", 1 );
	private static readonly Achievement blood_rush = new Achievement(56, "<ACHIEVEMENT_ID_BLOOD_RUSH>", 1 );
	private static readonly Achievement eco = new Achievement(413, "<ACHIEVEMENT_ID_ECO>", 1 );
	private static readonly Achievement natures_champion = new Achievement(14, "<ACHIEVEMENT_ID_NATURES_CHAMPION>", 1 );
	private static readonly Achievement sylvan_sorcerer = new Achievement(30, "<ACHIEVEMENT_ID_SYLVAN_SORCERER>", 1 );
	private static readonly Achievement sneaky = new Achievement(177, "<ACHIEVEMENT_ID_SNEAKY>", 1 );
	private static readonly Achievement vicious = new Achievement(24, "<ACHIEVEMENT_ID_VICIOUS>", 1 );
	private static readonly Achievement sly = new Achievement(58, "<ACHIEVEMENT_ID_SLY>", 1 );
	private static readonly Achievement timely = new Achievement(526, "<ACHIEVEMENT_ID_TIMELY>", 1 );
	private static readonly Achievement always_a_step_ahead = new Achievement(42, "<ACHIEVEMENT_ID_ALWAYS_A_STEP_AHEAD>", 1 );
	private static readonly Achievement master_of_time = new Achievement(47, "<ACHIEVEMENT_ID_MASTER_OF_TIME>", 1 );
	private static readonly Achievement hero = new Achievement(55, "<ACHIEVEMENT_ID_HERO>", 1 );
	private static readonly Achievement god = new Achievement(8, "<ACHIEVEMENT_ID_GOD>", 1 );
	private static readonly Achievement eggs_on_the_plate = new Achievement(569, "<ACHIEVEMENT_ID_EGGS_ON_THE_PLATE>", 1 );
	private static readonly Achievement delicately = new Achievement(550, "<ACHIEVEMENT_ID_DELICATELY>", 1 );
	private static readonly Achievement spellbound = new Achievement(120, "<ACHIEVEMENT_ID_SPELLBOUND>", 1 );
	private static readonly Achievement performer_of_miracles = new Achievement(2, "<ACHIEVEMENT_ID_PERFORMER_OF_MIRACLES>", 1 );
	private static readonly Achievement osamodas_is_that_you = new Achievement(396, "<ACHIEVEMENT_ID_OSAMODAS_IS_THAT_YOU>", 1 );
	private static readonly Achievement great_summoner = new Achievement(91, "<ACHIEVEMENT_ID_GREAT_SUMMONER>", 10);
	private static readonly Achievement warming_up = new Achievement(110, "<ACHIEVEMENT_ID_WARMING_UP>", 1 );
	private static readonly Achievement marathon = new Achievement(374, "<ACHIEVEMENT_ID_MARATHON>", 1 );
	private static readonly Achievement incredible = new Achievement(75, "<ACHIEVEMENT_ID_INCREDIBLE>", 1 );
	private static readonly Achievement divine = new Achievement(16, "<ACHIEVEMENT_ID_DIVINE>", 1 );
	private static readonly Achievement supreme = new Achievement(63, "<ACHIEVEMENT_ID_SUPREME>", 1 );
	private static readonly Achievement with_the_big_boys = new Achievement(90, "<ACHIEVEMENT_ID_WITH_THE_BIG_BOYS>", 1 );
	private static readonly Achievement time_to_get_serious = new Achievement(73, "<ACHIEVEMENT_ID_TIME_TO_GET_SERIOUS>", 1 );
	private static readonly Achievement the_legend_starts_now = new Achievement(80, "<ACHIEVEMENT_ID_THE_LEGEND_STARTS_NOW>", 1 );
	private static readonly Achievement amateur = new Achievement(70, "<ACHIEVEMENT_ID_AMATEUR>", 1 );
	private static readonly Achievement trader = new Achievement(33, "<ACHIEVEMENT_ID_TRADER>", 1 );
	private static readonly Achievement collector = new Achievement(49, "<ACHIEVEMENT_ID_COLLECTOR>", 1 );
	private static readonly Achievement veteran = new Achievement(513, "<ACHIEVEMENT_ID_VETERAN>", 1 );

	/// <summary>
	/// A fresh iterator runs on every enumeration, so each lookup walks the entries in this order
	/// without building a collection. Because the ids are distinct, the order changes only how far
	/// a GetById scan goes, not its result.
	/// </summary>
	private static IEnumerable<Achievement> list
	{
		get
		{
			yield return sly;
			yield return precise;
			yield return muscular;
			yield return veteran;
			yield return big_lout;
			yield return great_summoner;
			yield return amateur;
			yield return the_legend_starts_now;
			yield return eggs_on_the_plate;
			yield return hero;
			yield return nimble;
			yield return altruistic;
			yield return attentive;
			yield return with_the_big_boys;
			yield return tenacious;
			yield return warming_up;
			yield return master_of_time;
			yield return supreme;
			yield return timely;
			yield return combattive;
			yield return eagle_eye;
			yield return empathic;
			yield return god;
			yield return osamodas_is_that_you;
			yield return eco;
			yield return incredible;
			yield return delicately;
			yield return collector;
			yield return heads_or_tails;
			yield return sylvan_sorcerer;
			yield return divine;
			yield return poker_face;
			yield return natures_champion;
			yield return always_a_step_ahead;
			yield return performer_of_miracles;
			yield return time_to_get_serious;
			yield return trader;
			yield return blood_rush;
			yield return spellbound;
			yield return vicious;
			yield return berserk;
			yield return sneaky;
			yield return marathon;
			yield return loaded_dice;
		}
	}

	/// <summary>
	/// Compares with string.Equals, which is ordinal and case-sensitive, so "quest_669" does not
	/// match "QUEST_669". A null argument matches nothing, so the result is null.
	/// </summary>
	public static Achievement GetBySocialId (string socialId)
	{
		return list.FirstOrDefault(delegate(Achievement achievment)
		{
			return achievment.socialId.Equals(socialId);
		});
	}

	/// <summary>
	/// Linear scan by id: GetById(91) passes sly, precise, muscular, veteran and big_lout, then
	/// returns great_summoner as the sixth item. An id not declared above returns null.
	/// </summary>
	public static Achievement GetById(uint id)
	{
		return list.FirstOrDefault (delegate(Achievement achievment) {
			return achievment.id == id;
		});
	}
}
