/*
 * Reward item data holding a quantity and a list of candidate reward items.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
    [EditionName("RandomRewardItem")]
    public class RandomRewardItemData : AbstractRewardItemData
    {
        private int m_quantity = 1;

        /// <summary>
        /// Starts as an empty list, not null, so it can be filled without creating one. The getter
        /// returns this same list, so callers change it in place.
        /// </summary>
        private List<AbstractRewardItemData> m_availableItems = new List<AbstractRewardItemData>();

        public RandomRewardItemData()
        {
        }

        /// <summary>
        /// Only the quantity is set here. AvailableItems stays the empty list from its initializer.
        /// </summary>
        public RandomRewardItemData(int quantity)
        {
            m_quantity = quantity;
        }

        public int Quantity
        {
            get
            {
                return m_quantity;
            }
            set
            {
                m_quantity = value;
            }
        }

        public List<AbstractRewardItemData> AvailableItems
        {
            get
            {
                return m_availableItems;
            }
            set
            {
                m_availableItems = value;
            }
        }
    }
}
