/*
 * Two enums choose whose side an effect refers to: an owner relative to the current owner or to
 * the effect caster, and own, opponent or both players.
 */
namespace com.pelnerix.omg.data
{
	public enum FightObjectOwner
	{
		[EditionName("CurrentOwner")]
		CurrentOwner = 0,

		[EditionName("EffectCaster")]
		EffectCaster = 1,

		[EditionName("OpponentOfCurrentOwner")]
		OpponentOfCurrentOwner = 2,

		[EditionName("OpponentOfEffectCaster")]
		OpponentOfEffectCaster = 3
	}

	public enum PlayerTarget
	{
		[EditionName("Own")]
		Own = 0,
		
		[EditionName("Opponent")]
		Opponent = 1,
		
		[EditionName("Both")]
		Both = 2
	}

}
