/*
 * Two enums describe summons. SummonFamily numbers creature families from 0 to 81 with no gaps.
 * SummonProperty numbers, with gaps, flags that change how a summon or fighter moves, attacks,
 * takes damage, or deals with prisms, clocks and the graveyard. Each member carries an EditionName
 * equal to its own member name. The using directive brings in DescriptionAttribute, which attaches
 * readable notes to several SummonProperty members and to DamagesInLine; reflection can read these
 * notes back.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	/// <summary>
	/// None at 0 is the default value of an unset SummonFamily. From there the values rise by one
	/// per member up to Phorzerker at 81.
	/// </summary>
	public enum SummonFamily
	{
		[EditionName("None")]
		None = 0,
		
		[EditionName("Iop")]
		Iop     = 1,
		
		[EditionName("Cra")]
		Cra     = 2,
		
		[EditionName("Eniripsa")]
		Eniripsa    = 3,
		
		[EditionName("Enutrof")]
		Enutrof     = 4,
		
		[EditionName("Sram")]
		Sram    = 5,
		
		[EditionName("Sacrieur")]
		Sacrieur    = 6,
		
		[EditionName("Feca")]
		Feca    = 7,
		
		[EditionName("Ecaflip")]
		Ecaflip     = 8,
		
		[EditionName("Xelor")]
		Xelor   = 9,
		
		[EditionName("Osamoda")]
		Osamoda     = 10,
		
		[EditionName("Multiman")]
		Multiman    = 11,
		
		[EditionName("Arakne")]
		Arakne  = 12,
		
		[EditionName("Tofu")]
		Tofu    = 13,
		
		[EditionName("Gobbal")]
		Gobbal  = 14,
		
		[EditionName("Mulou")]
		Mulou   = 15,
		
		[EditionName("Larve")]
		Larve   = 16,
		
		[EditionName("Abraknyde")]
		Abraknyde   = 17,
		
		[EditionName("Wabbit")]
		Wabbit  = 18,
		
		[EditionName("Rat")]
		Rat     = 19,
		
		[EditionName("Phorreur")]
		Phorreur = 20,
		
		[EditionName("Vampire")]
		Vampire = 21,
		
		[EditionName("Crackler")]
		Crackler    = 22,
		
		[EditionName("Scara")]
		Scara   = 23,
		
		[EditionName("Piou")]
		Piou    = 24,
		
		[EditionName("Gligli")]
		Gligli  = 25,
		
		[EditionName("Truche")]
		Truche = 26,
		
		[EditionName("Moine")]
		Moine  = 27,
		
		[EditionName("Chafer")]
		Chafer  = 28,
		
		[EditionName("Cawotte")]
		Cawotte  = 29,
		
		[EditionName("Jelly")]
		Jelly = 30,
		
		[EditionName("Chuchoteur")]
		Chuchoteur = 31,
		
		[EditionName("Sadida")]
		Sadida  = 32,
		
		[EditionName("BrotherhoodOfTheTofu")]
		BrotherhoodOfTheTofu    = 33,
		
		/// <summary>
		/// Unknown sits in the middle of the sequence at 34, not at 0, so an unset SummonFamily
		/// reads as None rather than as Unknown.
		/// </summary>
		[EditionName("Unknown")]
		Unknown = 34,
        
		[EditionName("Huppermage")]
		Huppermage = 35,
        
		[EditionName("Chacha")]
		Chacha = 36,
        
		[EditionName("Riktus")]
		Riktus = 37,
        
		[EditionName("Kokoko")]
		Kokoko = 38,
        
		[EditionName("Moogrr")]
		Moogrr = 39,
        
		[EditionName("Pichon")]
		Pichon = 40,
        
		[EditionName("Slek")]
		Slek = 41,
        
		[EditionName("Corbac")]
		Corbac = 42,
		
		[EditionName("Doll")]
		Doll = 43,
		
		[EditionName("Ouginak")]
		Ouginak = 44,
        
		[EditionName("Zobal")]
		Zobal = 45,
		
		[EditionName("Roublard")]
		Roublard = 46,
		
		[EditionName("Bandit")]
		Bandit = 47,
		
		[EditionName("Bellaphone")]
		Bellaphone = 48,
		
		[EditionName("Boo")]
		Boo = 49,
		
		[EditionName("Bwork")]
		Bwork = 50,
		
		[EditionName("Cochon")]
		Cochon = 51,
		
		[EditionName("Cacterre")]
		Cacterre = 52,
		
		[EditionName("Crapaud")]
		Crapaud = 53,
		
		[EditionName("NowelCreature")]
		NowelCreature = 54,
		
		[EditionName("Dragon")]
		Dragon = 55,
		
		[EditionName("Eliatrope")]
		Eliatrope = 56,
		
		[EditionName("Epouvantail")]
		Epouvantail = 57,
		
		[EditionName("Flaqueux")]
		Flaqueux = 58,
		
		[EditionName("Grouilleux")]
		Grouilleux = 59,
		
		[EditionName("Justicier")]
		Justicier = 60,
		
		[EditionName("Kralamour")]
		Kralamour = 61,
		
		[EditionName("Moskito")]
		Moskito = 62,
		
		[EditionName("Princesse")]
		Princesse = 63,
		
		[EditionName("Prespic")]
		Prespic = 64,
		
		[EditionName("Plante")]
		Plante = 65,
		
		[EditionName("Polter")]
		Polter = 66,
		
		[EditionName("Puce")]
		Puce = 67,
		
		[EditionName("Requin")]
		Requin = 68,
		
		[EditionName("Salbatroce")]
		Salbatroce = 69,
		
		[EditionName("Shushu")]
		Shushu = 70,
		
		[EditionName("Steamer")]
		Steamer = 71,
		
		[EditionName("Taure")]
		Taure = 72,
		
		[EditionName("Trool")]
		Trool = 73,
		
		[EditionName("Dwarf")]
		Dwarf = 74,
		
		[EditionName("Loot")]
		Loot = 75,
		
		[EditionName("Chest")]
		Chest = 76,
		
		[EditionName("Paladir")]
		Paladir = 77,
		
		[EditionName("Necrome")]
		Necrome = 78,
		
		[EditionName("Trap")]
		Trap = 79,
		
		[EditionName("Snoofle")]
		Snoofle = 80,
		
		[EditionName("Phorzerker")]
		Phorzerker = 81,
	}

	/// <summary>
	/// The numbers are sparse: 2, 15, 16, 23 and 30 have no member. Untargetable is 0, so an unset
	/// SummonProperty is Untargetable, a real property rather than a neutral value.
	/// </summary>
	public enum SummonProperty
	{
		[EditionName("Untargetable")]
		Untargetable 	= 0,
		
		[EditionName("Minus")]
		Minus 			= 1,
		
		[EditionName("FirstStrike")]
		FirstStrike 	= 3,
		
		[EditionName("Shield")]
		Shield 			= 4,
		
		[EditionName("NoMovementPoints")]
		NoMovementPoints = 5,
		
		[EditionName("CantDie")]
		CantDie 		= 6,
		
		/// <summary>
		/// In each damage-spreading pair, the plain member hits only enemies and the FriendlyFire
		/// member hits allies as well. This member spreads damage along a line behind the target,
		/// 24 is its friendly-fire form, and 25/26 and 33/34 are the square and column pairs.
		/// </summary>
		[EditionName("DamagesInLine")]
		[Description("Damages are applied to target and all ennemy summonings behind")]
        DamagesInLine   = 7,

		[EditionName("MovementPointShield")]
		MovementPointShield   = 8, 

		[EditionName("PasserThroughWalls")]
		PasserThroughWalls   = 9, 

		[EditionName("DontStrike")]
		DontStrike   = 10,

		[EditionName("SpellDamageInsensitivity")]
        [Description("Insensible aux dégats des sorts")]
		SpellDamageInsensitivity   = 11,

		[EditionName("AttackableByAllied")]
		AttackableByAllied   = 12,

		[EditionName("ReturnToHandOnDeath")]
		ReturnToHandOnDeath   = 13,

		[EditionName("HealingsDoDamageInstead")]
		HealingsDoDamageInstead   = 14,

		/// <summary>
		/// Statue and Stunned both stop moving and attacking. According to their descriptions,
		/// Statue also cannot be moved and is not silenceable, while Stunned also blocks
		/// counter-attacks.
		/// </summary>
		[EditionName("Statue")]
        [Description("Can't move, attack, or be moved. NOT SILENCABLE !")]
		Statue        = 17,         // can't move, attack, or be moved.

		[EditionName("Stunned")]
        [Description("Assommé (ne bouge pas, n'attaque pas, ne contre attaque pas)")]
		Stunned        = 18,         // can't move or attack.

		/// <summary>
		/// The description says that on an area effect, this property lets the area serve as a
		/// spawn point for allies.
		/// </summary>
		[EditionName("ActAsSpawnPoint")]
        [Description("Sur une Aoe, définit qu'elle peut servir de point de spawn pour les alliées")]
		ActAsSpawnPoint = 19,

		/// <summary>
		/// The description places this on a fighter rather than on a summon, and it stops that
		/// fighter from casting spells.
		/// </summary>
		[EditionName("CantCastSpells")]
        [Description("Sur unfighter, empêche le lancement de sorts")]
		CantCastSpells = 20,         // the target can't use spell

		[EditionName("PierceArmor")]
        [Description("Les degats de combat passeront outre l'armure")]
		PierceArmor   = 21,          // if true, the attack damages will not take into account armor

		[EditionName("EquipementAttached")]
        [Description("Un équipement est attaché")]
		EquipementAttached = 22,      // this property means that an equipement has been attached

		[EditionName("DamagesInLineFriendlyFire")]
        [Description("Damages are applied to target and every summoning behind (ennemies and allies)")]
		DamagesInLineFriendlyFire   = 24,

		[EditionName("DamagesInSquareIncludingDofuses")]
        [Description("Damages are applied to target and any other ennemy summoning or dofus around the damager (8 cells)")]
		DamagesInSquareIncludingDofuses   = 25,

		[EditionName("DamagesInSquareFriendlyFireIncludingDofuses")]
        [Description("Damages are applied to target and any other summoning or dofus around the damager (8 cells, ennemies and allies)")]
		DamagesInSquareFriendlyFireIncludingDofuses   = 26,

		[EditionName("AlwaysValidateXelorClockConditions")]
		[Description("A fightObject (or his owner) with this property will always consider Xelor's CLock conditions as valid")]
		AlwaysValidateXelorClockConditions     = 27,

		/// <summary>
		/// Per their descriptions, the prism members here and at 31 act through either the fight
		/// object itself or its owner. DoubleAPPrismBonuses at 31 is the AP-only counterpart of
		/// this member.
		/// </summary>
		[EditionName("DoublePrismBonuses")]
        [Description("A fightObject (or his owner) with this property will trigger twice Prisms bonuses")]
		DoublePrismBonuses    = 28,

		/// <summary>
		/// The fighter, or the owner of the object holding this property, pays for cards by
		/// discarding from the graveyard instead of spending AP.
		/// </summary>
		[EditionName("DiscardFromGraveyardAsApCost")]
        [Description("A fighter (or the owner of the fightobject with this property) will discard cards from the graveyard instead of paying AP to play cards")]
		DiscardFromGraveyardAsApCost    = 29,

		[EditionName("DoubleAPPrismBonuses")]
        [Description("A fightObject (or his owner) with this property will trigger twice AP Prisms bonuses")]
		DoubleAPPrismBonuses      = 31,
		
		[EditionName("CantResurrect")]
		[Description("A summon with this property can't be resurrected")]
		CantResurrect = 32,

		[EditionName("DamagesOn3CellsSameColumn")]
		[Description("Damage are applied on 3 cells: the target and ennemies on the 2 cells adjacent")]
        DamagesOn3CellsSameColumn   = 33,

		[EditionName("DamagesOn3CellsSameColumnFriendlyFire")]
		[Description("Damage are applied on 3 cells: the target and ennemies or allies on the 2 cells adjacent")]
        DamagesOn3CellsSameColumnFriendlyFire   = 34,

		/// <summary>
		/// Its scope depends on the holder: on a summon it counts only when that summon is the one
		/// activating, and on a fighter it covers every prism that player activates.
		/// </summary>
		[EditionName("DontTriggerPrismsEffects")]
		[Description("Prisms effects are not triggered: on a summoning, valid only if the s ummoning is the one activating. On a figher : valid or all prisms activated by this player")]
        DontTriggerPrismsEffects    = 35,

		/// <summary>
		/// The description says a rooted summon cannot be displaced or brought back up.
		/// Invulnerable's description covers both not dying and taking no damage, while CantDie at
		/// 6 has no description.
		/// </summary>
		[EditionName("Rooted")]
		[Description("Enracinée (ne peut être déplacée, ni remontée)")]
        Rooted    = 36,

		[EditionName("Invulnerable")]
		[Description("Ne peut pas mourir, ne prend pas de dégâts")]
        Invulnerable    = 37,

		/// <summary>
		/// The last three members, 38 to 40, carry no Description.
		/// </summary>
		[EditionName("ActionPointsThisTurn")]
		ActionPointsThisTurn = 38,

		[EditionName("ActionPointNextTurn")]
		ActionPointNextTurn = 39,

		[EditionName("Passive")]
		Passive = 40,
	}
}
