/*
 * Lists 130 cast targets, each with an explicit value from 1 to 130 and an EditionName string
 * equal to its member name. No member has value 0, so default(CastTarget) matches no named target.
 * Most members carry IsCell; AnyGod, AlliedGod and OpponentGod carry only IsGod, Cell carries
 * both, and GlobalFightObject carries neither. Many targets come in Any, Allied and Opponent
 * groups or in numbered threshold runs that are not always contiguous or in that order, so a value
 * can't be inferred from its position in the list.
 */
namespace com.pelnerix.omg.data
{
    public enum CastTarget
    {
    [IsCell] // cell included is a allied or opponent board side (not limited to inclusion on the entire field)
    [IsGod] // can target at Dofus, statues, HP Point tokens
    [EditionName("Cell")] Cell = 1, 
    
    [IsCell] 
    [EditionName("EmptyCell")] EmptyCell = 2,
    
    /// <summary>
    /// Summons take 3, 4 and 5 in the order Any, Allied, Opponent, and the Dofus group at 6 to 8
    /// follows the same order, so in both groups Opponent is Any plus two.
    /// </summary>
    [IsCell] 
    [EditionName("AnySummon")] AnySummon = 3,
    
    [IsCell] 
    [EditionName("AlliedSummon")] AlliedSummon = 4,
    
    [IsCell] 
    [EditionName("OpponentSummon")] OpponentSummon = 5,
    
    [IsCell] 
    [EditionName("AnyDofus")] AnyDofus = 6,
    
    [IsCell] 
    [EditionName("AlliedDofus")] AlliedDofus = 7,
    
    [IsCell] 
    [EditionName("OpponentDofus")] OpponentDofus = 8,
    
    /// <summary>
    /// These three are the only members marked IsGod without IsCell, and they repeat the Any,
    /// Allied, Opponent order at 9, 10 and 11.
    /// </summary>
    [IsGod] 
    [EditionName("AnyGod")] AnyGod = 9,
    
    [IsGod] 
    [EditionName("AlliedGod")] AlliedGod = 10,
    
    [IsGod] 
    [EditionName("OpponentGod")] OpponentGod = 11,
    
    /// <summary>
    /// Spawn-cell targets split by side at 12 and 13; InitialEmptyAlliedSpawnCells at 117 is an
    /// allied-only variant with no opponent counterpart.
    /// </summary>
    [IsCell] 
    [EditionName("EmptyAlliedSpawnCells")] EmptyAlliedSpawnCells = 12,
    
    [IsCell] 
    [EditionName("EmptyOpponentSpawnCells")] EmptyOpponentSpawnCells = 13,
    
    /// <summary>
    /// AoeTrap and AoeGlyph take 14 and 15, but their Allied and Opponent forms sit at 23 to 26,
    /// interleaved Trap, Glyph, Trap, Glyph.
    /// </summary>
    [IsCell]  
    [EditionName("AoeTrap")] AoeTrap = 14,
    
    [IsCell]  
    [EditionName("AoeGlyph")] AoeGlyph = 15,
    
    [IsCell] 
    [EditionName("AnySummonSameFamily")] AnySummonSameFamily = 16,
    
    /// <summary>
    /// The opponent LessEqual thresholds are out of order: 4 is 17, 3 is 19, 5 is 22, 1 and 2 are
    /// 30 and 31, and 6 to 9 are 32 to 35, so no formula maps the value to the number in the name.
    /// </summary>
    [IsCell] 
    [EditionName("OpponentSummonLessEqual4AT")] OpponentSummonLessEqual4AT = 17,
    
    [IsCell] 
    [EditionName("SummonOrDofus")] SummonOrDofus = 18,
    
    [IsCell] 
    [EditionName("OpponentSummonLessEqual3AT")] OpponentSummonLessEqual3AT = 19,
    
    [IsCell] 
    [EditionName("EmptyAlliedCells")] EmptyAlliedCells = 20,
    
    [IsCell] 
    [EditionName("EmptyOpponentCells")] EmptyOpponentCells = 21,
    
    [IsCell] 
    [EditionName("OpponentSummonLessEqual5AT")] OpponentSummonLessEqual5AT = 22,
    
    [IsCell] 
    [EditionName("AlliedAoeTrap")] AlliedAoeTrap = 23,
    
    [IsCell] 
    [EditionName("AlliedAoeGlyph")] AlliedAoeGlyph = 24,
    
    [IsCell] 
    [EditionName("OpponentAoeTrap")] OpponentAoeTrap = 25,
    
    [IsCell] 
    [EditionName("OpponentAoeGlyph")] OpponentAoeGlyph = 26,
    
    /// <summary>
    /// AnyWoundedSummon is 27, while its Opponent and Allied forms are 71 and 72, the reverse of
    /// the Allied-before-Opponent order used elsewhere.
    /// </summary>
    [IsCell] 
    [EditionName("AnyWoundedSummon")] AnyWoundedSummon = 27,
    
    [IsCell] 
    [EditionName("EmtpyAdjacentCellOnAdjacentRow")] EmtpyAdjacentCellOnAdjacentRow = 28,
    
    [IsCell] 
    [EditionName("AnySummonWithRange")] AnySummonWithRange = 29,
    
    [IsCell] 
    [EditionName("OpponentSummonLessEqual1AT")] OpponentSummonLessEqual1AT = 30,
    
    [IsCell] 
    [EditionName("OpponentSummonLessEqual2AT")] OpponentSummonLessEqual2AT = 31,
    
    [IsCell] 
    [EditionName("OpponentSummonLessEqual6AT")] OpponentSummonLessEqual6AT = 32,
    
    [IsCell] 
    [EditionName("OpponentSummonLessEqual7AT")] OpponentSummonLessEqual7AT = 33,
    
    [IsCell] 
    [EditionName("OpponentSummonLessEqual8AT")] OpponentSummonLessEqual8AT = 34,
    
    [IsCell] 
    [EditionName("OpponentSummonLessEqual9AT")] OpponentSummonLessEqual9AT = 35,
    
    /// <summary>
    /// The Any LessEqual thresholds 1 to 9 run contiguously from 36 to 44, so the number in the
    /// name is the value minus 35; for example, 40 is AnySummonLessEqual5AT.
    /// </summary>
    [IsCell] 
    [EditionName("AnySummonLessEqual1AT")] AnySummonLessEqual1AT = 36,
    
    [IsCell] 
    [EditionName("AnySummonLessEqual2AT")] AnySummonLessEqual2AT = 37,
    
    [IsCell] 
    [EditionName("AnySummonLessEqual3AT")] AnySummonLessEqual3AT = 38,
    
    [IsCell] 
    [EditionName("AnySummonLessEqual4AT")] AnySummonLessEqual4AT = 39,
    
    [IsCell] 
    [EditionName("AnySummonLessEqual5AT")] AnySummonLessEqual5AT = 40,
    
    [IsCell] 
    [EditionName("AnySummonLessEqual6AT")] AnySummonLessEqual6AT = 41,
    
    [IsCell] 
    [EditionName("AnySummonLessEqual7AT")] AnySummonLessEqual7AT = 42,
    
    [IsCell] 
    [EditionName("AnySummonLessEqual8AT")] AnySummonLessEqual8AT = 43,
    
    [IsCell] 
    [EditionName("AnySummonLessEqual9AT")] AnySummonLessEqual9AT = 44,
    
    [IsCell] 
    [EditionName("AlliedTofu")] AlliedTofu = 45,
    
    [IsCell] 
    [EditionName("AlliedSummonSameFamily")] AlliedSummonSameFamily = 46,
    
    /// <summary>
    /// Seed, Bush and Prism each take three consecutive values in the order Any, Allied, Opponent:
    /// 47–49, 50–52 and 53–55.
    /// </summary>
    [IsCell] 
    [EditionName("AoeSeed")] AoeSeed = 47,
    
    [IsCell] 
    [EditionName("AlliedAoeSeed")] AlliedAoeSeed = 48,
    
    [IsCell] 
    [EditionName("OpponentAoeSeed")] OpponentAoeSeed = 49,
    
    [IsCell] 
    [EditionName("AoeBush")] AoeBush = 50,
    
    [IsCell] 
    [EditionName("AlliedAoeBush")] AlliedAoeBush = 51,
    
    [IsCell] 
    [EditionName("OpponentAoeBush")] OpponentAoeBush = 52,
    
    [IsCell] 
    [EditionName("AoePrism")] AoePrism = 53,
    
    [IsCell] 
    [EditionName("AlliedAoePrism")] AlliedAoePrism = 54,
    
    [IsCell] 
    [EditionName("OpponentAoePrism")] OpponentAoePrism = 55,
    
    /// <summary>
    /// Allied Dofus states take 56 to 58; further allied Dofus variants appear at 93, 129 and 130.
    /// </summary>
    [IsCell] 
    [EditionName("AlliedDofusDestroyed")] AlliedDofusDestroyed = 56,
    
    [IsCell] 
    [EditionName("AlliedDofusWithEquipement")] AlliedDofusWithEquipement = 57,
    
    [IsCell] 
    [EditionName("AlliedDofusWithoutEquipement")] AlliedDofusWithoutEquipement = 58,
    
    [IsCell] 
    [EditionName("AnyInfiniteSummon")] AnyInfiniteSummon = 59, 

    [IsCell] 
    [EditionName("EmptyCellInFrontUpTo3Away")] EmptyCellInFrontUpTo3Away = 60,

    /// <summary>
    /// AnySummonMoreEqual runs from 1 to 8 at 61 to 68, so the threshold is the value minus 60, and
    /// 64 means 4. There is no 9, unlike the Any and Opponent LessEqual runs.
    /// </summary>
    [IsCell] 
    [EditionName("AnySummonMoreEqual1AT")] AnySummonMoreEqual1AT = 61,
    
    [IsCell] 
    [EditionName("AnySummonMoreEqual2AT")] AnySummonMoreEqual2AT = 62,
    
    [IsCell] 
    [EditionName("AnySummonMoreEqual3AT")] AnySummonMoreEqual3AT = 63,
    
    [IsCell] 
    [EditionName("AnySummonMoreEqual4AT")] AnySummonMoreEqual4AT = 64,
    
    [IsCell] 
    [EditionName("AnySummonMoreEqual5AT")] AnySummonMoreEqual5AT = 65,
    
    [IsCell] 
    [EditionName("AnySummonMoreEqual6AT")] AnySummonMoreEqual6AT = 66,
    
    [IsCell] 
    [EditionName("AnySummonMoreEqual7AT")] AnySummonMoreEqual7AT = 67,
    
    [IsCell] 
    [EditionName("AnySummonMoreEqual8AT")] AnySummonMoreEqual8AT = 68,
    
    /// <summary>
    /// The same filter has an allied summon-or-Dofus form at 127 and a Dofus-only form at 130.
    /// </summary>
    [IsCell] 
    [EditionName("AlliedSummonWithoutDamageReflection")] AlliedSummonWithoutDamageReflection = 69,
    
    /// <summary>
    /// Range targets are Any 29, Allied 70 and Opponent 109; the GreaterThan1 forms are Any 107,
    /// Allied 108 and Opponent 110.
    /// </summary>
    [IsCell] 
    [EditionName("AlliedSummonWithRange")] AlliedSummonWithRange = 70,
    
    [IsCell] 
    [EditionName("OpponentWoundedSummon")] OpponentWoundedSummon = 71,
    
    [IsCell] 
    [EditionName("AlliedWoundedSummon")] AlliedWoundedSummon = 72,
    
    [IsCell] 
    [EditionName("AlliedWoundedSummonOrDofus")] AlliedWoundedSummonOrDofus = 73,
    
    [IsCell] 
    [EditionName("AlliedXelor")] AlliedXelor = 74,
    
    [IsCell] 
    [EditionName("AlliedDoll")] AlliedDoll = 75,
    
    /// <summary>
    /// The Allied LessEqual thresholds run from 1 to 8 at 76 to 83, so the number in the name is
    /// the value minus 75; 78 is AlliedSummonLessEqual3AT.
    /// </summary>
    [IsCell] 
    [EditionName("AlliedSummonLessEqual1AT")] AlliedSummonLessEqual1AT = 76,
    
    [IsCell] 
    [EditionName("AlliedSummonLessEqual2AT")] AlliedSummonLessEqual2AT = 77,
    
    [IsCell] 
    [EditionName("AlliedSummonLessEqual3AT")] AlliedSummonLessEqual3AT = 78,
    
    [IsCell] 
    [EditionName("AlliedSummonLessEqual4AT")] AlliedSummonLessEqual4AT = 79,
    
    [IsCell] 
    [EditionName("AlliedSummonLessEqual5AT")] AlliedSummonLessEqual5AT = 80,
    
    [IsCell] 
    [EditionName("AlliedSummonLessEqual6AT")] AlliedSummonLessEqual6AT = 81,
    
    [IsCell] 
    [EditionName("AlliedSummonLessEqual7AT")] AlliedSummonLessEqual7AT = 82,
    
    [IsCell] 
    [EditionName("AlliedSummonLessEqual8AT")] AlliedSummonLessEqual8AT = 83,
    
    /// <summary>
    /// The Opponent MoreEqual thresholds run from 1 to 8 at 84 to 91, so the threshold is the value
    /// minus 83; 88 is OpponentSummonMoreEqual5AT.
    /// </summary>
    [IsCell] 
    [EditionName("OpponentSummonMoreEqual1AT")] OpponentSummonMoreEqual1AT = 84,
    
    [IsCell] 
    [EditionName("OpponentSummonMoreEqual2AT")] OpponentSummonMoreEqual2AT = 85,
    
    [IsCell] 
    [EditionName("OpponentSummonMoreEqual3AT")] OpponentSummonMoreEqual3AT = 86,
    
    [IsCell] 
    [EditionName("OpponentSummonMoreEqual4AT")] OpponentSummonMoreEqual4AT = 87,
    
    [IsCell] 
    [EditionName("OpponentSummonMoreEqual5AT")] OpponentSummonMoreEqual5AT = 88,
    
    [IsCell] 
    [EditionName("OpponentSummonMoreEqual6AT")] OpponentSummonMoreEqual6AT = 89,
    
    [IsCell] 
    [EditionName("OpponentSummonMoreEqual7AT")] OpponentSummonMoreEqual7AT = 90,
    
    [IsCell] 
    [EditionName("OpponentSummonMoreEqual8AT")] OpponentSummonMoreEqual8AT = 91,
    
    /// <summary>
    /// The wounded Dofus and armored summon groups follow the Any, Allied, Opponent order at 92–94
    /// and 95–97.
    /// </summary>
    [IsCell] 
    [EditionName("AnyWoundedDofus")] AnyWoundedDofus = 92,
    
    [IsCell] 
    [EditionName("AlliedWoundedDofus")] AlliedWoundedDofus = 93,
    
    [IsCell] 
    [EditionName("OpponentWoundedDofus")] OpponentWoundedDofus = 94,
    
    [IsCell] 
    [EditionName("AnySummonWithArmor")] AnySummonWithArmor = 95, 
    
    [IsCell] 
    [EditionName("AlliedSummonWithArmor")] AlliedSummonWithArmor = 96, 
    
    [IsCell] 
    [EditionName("OpponentSummonWithArmor")] OpponentSummonWithArmor = 97, 

    [IsCell]
    [EditionName("AnyRow"),System.ComponentModel.Description("Select a whole Row. WARNING!!!! Behind, this selects a dofus on that row (the dofus of the first player)")] AnyRow = 98,

    /// <summary>
    /// ButStatue variants are Any 99, Allied 105 and Opponent 106; threshold ButStatue forms exist
    /// only for opponents, at 114 to 116, for 2, 3 and 5.
    /// </summary>
    [IsCell]
    [EditionName("AnySummonButStatue")] AnySummonButStatue = 99,
    
    [IsCell]
    [EditionName("EmptyAlliedCellsWithNoAOE")] EmptyAlliedCellsWithNoAOE = 100,
    
    /// <summary>
    /// These four cover each pairing of summon owner and board side: allied summon on the allied
    /// side is 101 and on the opponent side 102, and opponent summon on the allied side is 103 and
    /// on the opponent side 104.
    /// </summary>
    [IsCell]
    [EditionName("AlliedSummonInSummonAlliedBoardSide")] AlliedSummonInSummonAlliedBoardSide = 101,
    
    [IsCell]
    [EditionName("AlliedSummonInSummonOpponentBoardSide")] AlliedSummonInSummonOpponentBoardSide = 102,
    
    [IsCell]
    [EditionName("OpponentSummonInSummonAlliedBoardSide")] OpponentSummonInSummonAlliedBoardSide = 103,
    
    [IsCell]
    [EditionName("OpponentSummonInSummonOpponentBoardSide")] OpponentSummonInSummonOpponentBoardSide = 104,

    [IsCell]
    [EditionName("AlliedSummonButStatue")] AlliedSummonButStatue = 105,

    [IsCell]
    [EditionName("OpponentSummonButStatue")] OpponentSummonButStatue = 106,

    [IsCell]
    [EditionName("AnySummonWithRangeGreaterThan1")] AnySummonWithRangeGreaterThan1 = 107,

    [IsCell]
    [EditionName("AlliedSummonWithRangeGreaterThan1")] AlliedSummonWithRangeGreaterThan1 = 108,

    [IsCell]
    [EditionName("OpponentSummonWithRange")] OpponentSummonWithRange = 109,

    [IsCell]
    [EditionName("OpponentSummonWithRangeGreaterThan1")] OpponentSummonWithRangeGreaterThan1 = 110,

    /// <summary>
    /// This is the only member with neither IsCell nor IsGod, so a lookup of either attribute finds
    /// nothing on it.
    /// </summary>
    [EditionName("GlobalFightObject")] GlobalFightObject = 111,

    /// <summary>
    /// The charge targets have only Any and Allied forms, at 112 and 113.
    /// </summary>
    [IsCell]
    [EditionName("AnySummonThatCanCharge"), System.ComponentModel.Description("toutes les invocs qui peuvent charger (-assomées -statue)")] AnySummonThatCanCharge = 112,

    [IsCell]
    [EditionName("AlliedSummonThatCanCharge"), System.ComponentModel.Description("les invocs alliées qui peuvent charger (-assomées -statue)")] AlliedSummonThatCanCharge = 113,

    [IsCell]
    [EditionName("OpponentSummonLessEqual2ATButStatue")] OpponentSummonLessEqual2ATButStatue = 114,

    [IsCell]
    [EditionName("OpponentSummonLessEqual3ATButStatue")] OpponentSummonLessEqual3ATButStatue = 115,

    [IsCell]
    [EditionName("OpponentSummonLessEqual5ATButStatue")] OpponentSummonLessEqual5ATButStatue = 116,

    [IsCell]
    [EditionName("InitialEmptyAlliedSpawnCells")] InitialEmptyAlliedSpawnCells = 117,
    
    [IsCell]
    [EditionName("AoeLoot")] AoeLoot = 118,
    
    /// <summary>
    /// Phorreur targets pair with prism targets: with allied prisms only at 120, and with any prism
    /// at 128.
    /// </summary>
    [IsCell]
    [EditionName("AlliedPhorreur")] AlliedPhorreur = 119,
    
    [IsCell]
    [EditionName("AlliedPhorreurOrAlliedAoePrism")] AlliedPhorreurOrAlliedAoePrism = 120,
    
    [IsCell] 
    [EditionName("Aoe")] Aoe = 121,

    /// <summary>
    /// The NotRooted targets follow the Any, Allied, Opponent order at 122 to 124.
    /// </summary>
    [IsCell] 
    [EditionName("AnySummonNotRooted"), System.ComponentModel.Description("toutes les invocs qui peuvent être déplacées/remontées (-enraciné)")] AnySummonNotRooted = 122,

    [IsCell] 
    [EditionName("AlliedSummonNotRooted"), System.ComponentModel.Description("les invocs alliées qui peuvent être déplacées/remontées (-enraciné)")] AlliedSummonNotRooted = 123,

    [IsCell] 
    [EditionName("OpponentSummonNotRooted"), System.ComponentModel.Description("les invocs adverses qui peuvent être déplacées/remontées (-enraciné)")] OpponentSummonNotRooted = 124,

    /// <summary>
    /// Here and at 126 the EditionName comes first, but C# attribute order has no effect, so these
    /// members still carry IsCell like their neighbours.
    /// </summary>
    [EditionName("AnyColumn"), System.ComponentModel.Description("Select a whole Column. (parallel to dofus)")] 
    [IsCell] AnyColumn = 125,

    [EditionName("AnySummonInOpponentBoardSide"), System.ComponentModel.Description("Les invocations adverses situées dans le camp adverse")] 
    [IsCell] AnySummonInOpponentBoardSide = 126,
    
    [IsCell] 
    [EditionName("AlliedSummonOrDofusWithoutDamageReflection")] AlliedSummonOrDofusWithoutDamageReflection = 127,
    
    [IsCell] 
    [EditionName("AlliedPhorreurOrAnyAoePrism")] AlliedPhorreurOrAnyAoePrism = 128,
    
    /// <summary>
    /// Values end at 130; because every value is explicit, a new member needs its own number rather
    /// than relying on its position.
    /// </summary>
    [IsCell] 
    [EditionName("AlliedDofusWithoutInvulnerable")] AlliedDofusWithoutInvulnerable = 129,
    
    [IsCell] 
    [EditionName("AlliedDofusWithoutDamageReflection")] AlliedDofusWithoutDamageReflection = 130,
    }
}
