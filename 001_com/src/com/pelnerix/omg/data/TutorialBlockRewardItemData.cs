/*
 * Reward item data naming a TutorialBlock, which stays 0 until a constructor argument or the
 * setter replaces it.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("TutorialBlockRewardItem")]
	public class TutorialBlockRewardItemData : AbstractRewardItemData
	{
		private TutorialBlock m_block = 0;

		public TutorialBlockRewardItemData()
		{
		}

		public TutorialBlockRewardItemData(TutorialBlock block)
		{
			m_block = block;
		}

		public TutorialBlock Block
		{
			get { return m_block; }
			set { m_block = value; }
		}
	}
}
