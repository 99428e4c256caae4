/*
 * Three editor enums list comparison operators, card exclusivity kinds and spell kinds. In the
 * last two, None is 0 and therefore the default.
 */
namespace com.pelnerix.omg.data
{
	/// <summary>
	/// Numeric order does not follow the operators: the inclusive forms, LowerEqualsThan and
	/// GreaterEqualsThan, come last at 4 and 5, after NotEquals at 3.
	/// </summary>
	public enum Comparator
	{
		[EditionName("Equals")]
		Equals 		= 0,
		
		[EditionName("LowerThan")]
		LowerThan 	= 1,
		
		[EditionName("GreaterThan")]
		GreaterThan = 2,
		
		[EditionName("NotEquals")]
		NotEquals 	= 3,
		
		[EditionName("LowerEqualsThan")]
		LowerEqualsThan = 4, 
		
		[EditionName("GreaterEqualsThan")]
		GreaterEqualsThan = 5
	}

	public enum ExclusivityType
	{
		[EditionName("None")]
		None          = 0,
		
		[EditionName("Community")]
		Community     = 1,
		
		[EditionName("Promotional")]
		Promotional   = 2,
		
		[EditionName("Draft")]
		Draft         = 3,
		
		[EditionName("Dungeon")]
		Dungeon       = 4,
		
		[EditionName("Treasure")]
		Treasure      = 5,
		
		[EditionName("Tournament")]
		Tournament    = 6
	}

	public enum SpellType
	{
		[EditionName("None")]
		None 	= 0,
		
		[EditionName("Arrow")]
		Arrow 	= 1,
		
		[EditionName("Dice")]
		Dice 	= 2,
		
		[EditionName("Word")]
		Word 	= 3, 
		
		[EditionName("Orb")]
		Orb 	= 4,
		
		[EditionName("ActiveTrap")]
		ActiveTrap 	= 5
	}
}
