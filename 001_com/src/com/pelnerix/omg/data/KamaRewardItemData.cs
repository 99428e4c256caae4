/*
 * Reward item data holding a minimum and a maximum quantity, both starting at 1.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("KamaRewardItem")]
    public class KamaRewardItemData : AbstractRewardItemData
    {
        private int m_minQuantity = 1;

        private int m_maxQuantity = 1;

        public KamaRewardItemData()
        {
        }

        /// <summary>
        /// Both values are stored as given. Nothing checks that minQuantity is at most maxQuantity
        /// or that either is positive.
        /// </summary>
        public KamaRewardItemData(int minQuantity, int maxQuantity)
        {
            m_minQuantity = minQuantity;
            m_maxQuantity = maxQuantity;
        }

        public int MinQuantity
        {
            get
            {
                return m_minQuantity;
            }
            set
            {
                m_minQuantity = value;
            }
        }

        public int MaxQuantity
        {
            get
            {
                return m_maxQuantity;
            }
            set
            {
                m_maxQuantity = value;
            }
        }
    }
}
