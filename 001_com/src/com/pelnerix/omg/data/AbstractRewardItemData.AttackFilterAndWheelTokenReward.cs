/*
 * Declares an attack filter that reuses the inclusive min/max bounds of
 * BoundNumericValueFilterData, and a wheel-token reward item holding a quantity range.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("AttackFilter")]
    public class AttackFilterData : BoundNumericValueFilterData
    {
    }
    [EditionName("WheelTokenRewardItem")]
    public class WheelTokenRewardItemData : AbstractRewardItemData
    {
        /// <summary>
        /// Both bounds start at 1, so a default-built reward describes exactly one token; the
        /// two-argument constructor stores its values as given without comparing them.
        /// </summary>
        private int m_minQuantity = 1;

        private int m_maxQuantity = 1;

        public WheelTokenRewardItemData()
        {
        }

        public WheelTokenRewardItemData(int minQuantity, int maxQuantity)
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
