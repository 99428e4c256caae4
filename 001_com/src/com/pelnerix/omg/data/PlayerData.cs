/*
 * Enums for player progress and cosmetics: tutorial steps, tutorial blocks, customisation slots
 * and their types, and named persistent effects. The tutorial values have gaps, so they do not
 * form a dense index. Each member carries an EditionName equal to its own name.
 */
namespace com.pelnerix.omg.data
{
	/// <summary>
	/// Values rise in declaration order, so comparing two steps by number follows the order in
	/// which they are listed. 7 to 9, 11 and 13 are unused, while the _Unused members still occupy
	/// 10 and 12.
	/// </summary>
	public enum TutorialStep
	{

		[EditionName("Tuto1")]
		Tuto1 = 0,
		
		[EditionName("Tuto2")]
		Tuto2 = 1,
		
		[EditionName("Tuto2Reward")]
		Tuto2Reward = 2,
		
		[EditionName("Tuto3")]
		Tuto3 = 3,
		
		[EditionName("Tuto3Reward")]
		Tuto3Reward = 4,
		
		[EditionName("Tuto3Complete")]
		Tuto3Complete = 5,
		
		[EditionName("Tuto3CompleteReward")]
		Tuto3CompleteReward = 6,

		[EditionName("BuyFirstDeck_Unused")]
		BuyFirstDeck_Unused = 10,

		[EditionName("FirstWheelToken_Unused")]
		FirstWheelToken_Unused = 12,
		
		[EditionName("TutoDone")]
		TutoDone = 14
		
	}

	/// <summary>
	/// Values 5 and 16 have no member, and DraftLeaved, at 19, is the highest.
	/// </summary>
	public enum TutorialBlock
	{

		[EditionName("TrainingFight")]
		TrainingFight = 0,
		
		[EditionName("TrainingFightDone")]
		TrainingFightDone = 1,
		
		[EditionName("FirstBooster")]
		FirstBooster = 2,

		[EditionName("FirstInfinite")]
		FirstInfinite = 3,
		
		[EditionName("ShopCards")]
		ShopCards = 4,
		
		[EditionName("CollectionOfferings")]
		CollectionOfferings = 6,
		
		[EditionName("MatchmakingBuyGod")]
		MatchmakingBuyGod = 7,

		[EditionName("CollectionDeck")]
		CollectionDeck = 8,

		[EditionName("Recycling")]
		Recycling = 9,
		
		[EditionName("ShopWithKama")]
		ShopWithKama = 10,

		[EditionName("DailyQuests")]
		DailyQuests = 11,

		[EditionName("KrosmicWheel")]
		KrosmicWheel = 12,
		
		[EditionName("Crafting")]
		Crafting = 13,
		
		[EditionName("FirstFragments")]
		FirstFragments = 14,
		
		[EditionName("ValidateGuest")]
		ValidateGuest = 15,
		
		[EditionName("UnlockDraft")]
		UnlockDraft = 17,
		
		[EditionName("UnlockDungeon")]
		UnlockDungeon = 18,

		[EditionName("DraftLeaved")]
		DraftLeaved = 19

	}

	/// <summary>
	/// Slot numbers follow from position within each group: ChatN is N plus 2 and EmoteN is N plus
	/// 8, so Chat3 is 5 and Emote2 is 10.
	/// </summary>
	public enum CustomisationSlotType
	{
		[EditionName("Pedestal")]
		Pedestal	= 0 ,
		
		[EditionName("Trophy")]
		Trophy 		= 1 ,
		
		[EditionName("Chat0")]
		Chat0		= 2 ,
		
		[EditionName("Chat1")]
		Chat1		= 3 ,
		
		[EditionName("Chat2")]
		Chat2		= 4 ,
		
		[EditionName("Chat3")]
		Chat3		= 5 ,
		
		[EditionName("Chat4")]
		Chat4		= 6 ,
		
		[EditionName("Chat5")]
		Chat5		= 7 ,
		
		[EditionName("Emote0")]
		Emote0	    = 8,
		
		[EditionName("Emote1")]
		Emote1	    = 9,
		
		[EditionName("Emote2")]
		Emote2	    = 10,
		
		[EditionName("Emote3")]
		Emote3	    = 11
	}

	/// <summary>
	/// Pedestal and Trophy have the same numbers here, 0 and 1, as in CustomisationSlotType. From 2
	/// onward the two enums diverge: Chat1 is 3 in the slot enum, which equals ChatEmote here.
	/// </summary>
	public enum CustomisationType
	{
		[EditionName("Pedestal")]
		Pedestal	= 0 ,
		
		[EditionName("Trophy")]
		Trophy 		= 1 ,
		
		[EditionName("ChatDialog")]
		ChatDialog	= 2 ,
		
		[EditionName("ChatEmote")]
		ChatEmote	= 3 
	}

	public enum PersistentFx
	{
		[EditionName("Sinistro")]
		Sinistro = 0,
		
		[EditionName("Necronomigore")]
		Necronomigore = 1,
		
		[EditionName("Chronophagie")]
		Chronophagie = 2,
		
		[EditionName("Renisurrection")]
		Renisurrection = 3
	}

}
