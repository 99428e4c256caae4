/*
 * Seven filter enums give editors closed sets of choices for selecting targets: by wounds, side,
 * family match, player role, cell emptiness, dofus revelation and the way a set of properties
 * matches. Each enum starts at 0, so an unset filter holds its first member.
 */
namespace com.pelnerix.omg.data
{
	public enum WoundsFilterEnum
	{
		[EditionName("Wounded")]
		Wounded = 0,
		
		[EditionName("Intact")]
		Intact = 1
	}

	public enum SideFilterEnum
	{
		[EditionName("Allied")]
		Allied = 0,
		
		[EditionName("Opponent")]
		Opponent = 1,
		
		[EditionName("CurrentPlayerSide")]
		CurrentPlayerSide = 2,
		
		[EditionName("NotCurrentPlayerSide")]
		NotCurrentPlayerSide = 3,
		
		[EditionName("IA")]
		IA = 4,
		
		[EditionName("NotIA")]
		NotIA = 5,
	}

	public enum SummonFamilyFilterEnum
	{
		[EditionName("SameFamily")]
		SameFamily = 0,
		
		[EditionName("OtherFamily")]
		OtherFamily = 1
	}

	/// <summary>
	/// Both, at 8, is the only member that covers both players. The others come in opposing pairs,
	/// such as Owner and NotOwner, or AI and NotAI.
	/// </summary>
	public enum PlayerFilterEnum
	{
		[EditionName("Current")]
		Current = 0,
		
		[EditionName("NotCurrent")]
		NotCurrent = 1,
		
		[EditionName("Owner")]
		Owner = 2,
		
		[EditionName("NotOwner")]
		NotOwner = 3,
		
		[EditionName("TriggererOwner")]
		TriggererOwner = 4,
		
		[EditionName("TriggererOwnerOpponent")]
		TriggererOwnerOpponent = 5,
		
	    [EditionName("AI")]
		AI = 6,
		
	    [EditionName("NotAI")]
		NotAI = 7,
		
		[EditionName("Both")]
		Both = 8,
	}

	public enum EmptynessFilterEnum
	{
		[EditionName("Empty")]
		Empty = 0,
		
		[EditionName("NonEmpty")]
		NonEmpty = 1,
		
		/// <summary>
		/// EmptyAndWithoutAoe narrows Empty further, to cells that also have no area effect.
		/// </summary>
		[EditionName("EmptyAndWithoutAoe")]
		EmptyAndWithoutAoe = 2
	}

	public enum DofusRevelationFilterEnum
	{
		[EditionName("Revealed")]
		Revealed = 0,
		
		[EditionName("NotRevealed")]
		NotRevealed = 1	
	}

	public enum PropertyFilterTypeEnum
	{
		[EditionName("AllOf")]
		AllOf = 0,
		
		[EditionName("NoneOf")]
		NoneOf = 1,
		
		[EditionName("OneOf")]
		OneOf = 2
	}
}
