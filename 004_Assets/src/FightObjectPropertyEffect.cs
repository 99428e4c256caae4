/*
 * Lists fight properties as paired values: each Added member holds a small non-negative id, and
 * its Removed twin is the same id with the sign bit set. The System import supplies the Obsolete
 * attribute that marks retired pairs.
 */
using System;

/// <summary>
/// Removed values are negative, so value &lt; 0 separates removal from addition, and value &amp;
/// int.MaxValue recovers the id; for example, ShieldRemoved is 4 | int.MinValue = -2147483644.
/// </summary>
public enum FightObjectPropertyEffect {
	//Fight property Effect id
	
	//fight property Effect
	
	UntargetableAdded = 0,

	/// <summary>
	/// Because its id is 0, UntargetableRemoved equals int.MinValue itself.
	/// </summary>
	UntargetableRemoved = UntargetableAdded | int.MinValue,

	/// <summary>
	/// Retired members keep their ids, so 1, 8, 9 and 27 stay taken; referencing them raises an
	/// obsolete warning at build time.
	/// </summary>
	[Obsolete]
	MinusAdded = 1,

	[Obsolete]
	MinusRemoved = MinusAdded | int.MinValue,
	
		
	/// <summary>
	/// Id 2 is not assigned to any member.
	/// </summary>
	FirstStrikeAdded = 3,

	FirstStrikeRemoved = FirstStrikeAdded | int.MinValue,
	
	
	ShieldAdded = 4,

	ShieldRemoved = ShieldAdded | int.MinValue,


	NoMovementPointsAdded = 5,

	NoMovementPointsRemoved = NoMovementPointsAdded | int.MinValue,


	CantDieAdded = 6,

	CantDieRemoved = CantDieAdded | int.MinValue,
	
	
	DamagesInLineAdded = 7,

	DamagesInLineRemoved = DamagesInLineAdded | int.MinValue,

	[Obsolete]
	MovementPointShieldAdded = 8,
	[Obsolete]
	MovementPointShieldRemoved = MovementPointShieldAdded | int.MinValue,
	
	[Obsolete]
	PasserThroughWallsAdded = 9,

	[Obsolete]
	PasserThroughWallsRemoved = PasserThroughWallsAdded | int.MinValue,


	DontStrikeAdded = 10,

	DontStrikeRemoved = DontStrikeAdded | int.MinValue,
	
	
	SpellDamageInsensitivityAdded = 11,

	SpellDamageInsensitivityRemoved = SpellDamageInsensitivityAdded | int.MinValue,

	
	AttackableByAlliedAdded = 12,

	AttackableByAlliedRemoved = AttackableByAlliedAdded | int.MinValue,


	ReturnToHandOnDeathAdded = 13,

	ReturnToHandOnDeathRemoved = ReturnToHandOnDeathAdded | int.MinValue,


	
	HealingsDoDamageInsteadAdded = 14,

	HealingsDoDamageInsteadRemoved = HealingsDoDamageInsteadAdded | int.MinValue,

	
	/// <summary>
	/// Ids 15 and 16 are skipped.
	/// </summary>
	StatueAdded = 17,

	StatueRemoved = StatueAdded | int.MinValue,


	StunnedAdded = 18,

	StunnedRemoved = StunnedAdded | int.MinValue,

	
	ActAsSpawnPointAdded = 19,

	ActAsSpawnPointRemoved = ActAsSpawnPointAdded | int.MinValue,

	
	CantCastSpellsAdded = 20,

	CantCastSpellsRemoved = CantCastSpellsAdded | int.MinValue,


	PierceArmorAdded = 21,

	PierceArmorRemoved = PierceArmorAdded | int.MinValue,

	
	EquipementAttachedAdded = 22,

	EquipementAttachedRemoved = EquipementAttachedAdded | int.MinValue,

	
	/// <summary>
	/// Id 23 is skipped.
	/// </summary>
	DamagesInLineFriendlyFireAdded = 24,

	DamagesInLineFriendlyFireRemoved = DamagesInLineFriendlyFireAdded | int.MinValue,


	DamagesInSquareIncludingDofusesAdded = 25,

	DamagesInSquareIncludingDofusesRemoved = DamagesInSquareIncludingDofusesAdded | int.MinValue,
	

	DamagesInSquareFriendlyFireIncludingDofusesAdded = 26,

	DamagesInSquareFriendlyFireIncludingDofusesRemoved = DamagesInSquareFriendlyFireIncludingDofusesAdded | int.MinValue,
	

	[Obsolete]
	AlwaysValidateXelorClockConditionsAdded = 27,
	[Obsolete]
	AlwaysValidateXelorClockConditionsRemoved = AlwaysValidateXelorClockConditionsAdded | int.MinValue,
	
	
	DoublePrismBonusesAdded = 28,

	DoublePrismBonusesRemoved = DoublePrismBonusesAdded | int.MinValue,
	

	DiscardFromGraveyardAsApCostAdded = 29,

	DiscardFromGraveyardAsApCostRemoved = DiscardFromGraveyardAsApCostAdded | int.MinValue,
	
	
	/// <summary>
	/// Ids 30 to 35 are skipped; RootedRemoved is 36 | int.MinValue = -2147483612.
	/// </summary>
	RootedAdded = 36,

	RootedRemoved = RootedAdded | int.MinValue,
	
	InvulnerableAdded = 37,

	InvulnerableRemoved = InvulnerableAdded | int.MinValue
	
	
	
	
}
