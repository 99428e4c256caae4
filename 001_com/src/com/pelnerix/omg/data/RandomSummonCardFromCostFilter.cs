/*
 * Configures a summon card filter that, by its summary, picks a random card matching an AP cost
 * given as a DynamicValue, with a flag for excluding the caster.
 */
using System.Linq;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Select a random card data from Ap cost
    /// </summary>
    [EditionName("RandomSummonCardFromCostFilter")]
    public class RandomSummonCardFromCostFilter : SummonCardFilter
    {
        /// <summary>
        /// Defaults are a constant cost of 1 and excluding the caster; the two-argument constructor
        /// overrides both together.
        /// </summary>
        private DynamicValue m_apCost = new ConstIntegerValue(1);
        private bool m_excludeCaster = true;

        public RandomSummonCardFromCostFilter()
        {
        }

        public RandomSummonCardFromCostFilter(DynamicValue apCost, bool excludeCaster)
        {
            m_apCost = apCost;
            m_excludeCaster = excludeCaster;
        }

        public DynamicValue ApCost
        {
            get
            {
                return m_apCost;
            }

            set
            {
                m_apCost = value;
            }
        }

        public bool ExcludeCaster
        {
            get
            {
                return m_excludeCaster;
            }

            set
            {
                m_excludeCaster = value;
            }
        }
    }
}
