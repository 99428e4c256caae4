/*
 * Abstract EffectData subtype that adds no members of its own.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("EffectDataWithDuration")]
	public abstract class EffectDataWithDuration : EffectData
	{
		public EffectDataWithDuration()
		{
		}
	}
}
