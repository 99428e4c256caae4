/*
 * Reward item data subtype that carries no fields at all.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("NullRewardItem")]
	public class NullRewardItemData : AbstractRewardItemData
	{
		public NullRewardItemData()
		{
		}
	}
}
