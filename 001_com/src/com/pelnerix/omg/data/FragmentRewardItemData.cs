/*
 * Reward item data giving a minimum and a maximum fragment quantity, both 1 by default. The two
 * are stored as given, without being compared with each other.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("FragmentRewardItem")]
	public class FragmentRewardItemData : AbstractRewardItemData
	{
		private int m_minQuantity = 1;
		private int m_maxQuantity = 1;

		public FragmentRewardItemData()
		{
		}

		public FragmentRewardItemData(int minQuantity, int maxQuantity)
		{
			m_minQuantity = minQuantity;
			m_maxQuantity = maxQuantity;
		}

		public int MinQuantity
		{
			get { return m_minQuantity; }
			set { m_minQuantity = value; }
		}

		public int MaxQuantity
		{
			get { return m_maxQuantity; }
			set { m_maxQuantity = value; }
		}
	}
}
