/*
 * Stores the parameters of a dynamic value tied to a number of seeds: a PlayerTarget team filter,
 * an amount per seed and a fixed amount. The class holds no evaluation logic; it only stores the
 * three values behind plain properties.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [Description("Number of Seeds")]
    [EditionName("NumberOfSeeds")]
    public class NumberOfSeedsValue : DynamicValue
    {
        private PlayerTarget m_teamFilter;

        private int m_valuePerSeed;

        private int m_fixedValue;

        /// <summary>
        /// Leaves TeamFilter at its type's default and both amounts at 0.
        /// </summary>
        public NumberOfSeedsValue()
        {
        }

        /// <summary>
        /// Both amounts are ints, so swapping valuePerSeed and fixedValue still compiles; for
        /// example, (filter, 1, 4) sets ValuePerSeed to 1 and FixedValue to 4.
        /// </summary>
        public NumberOfSeedsValue(PlayerTarget teamFilter, int valuePerSeed, int fixedValue)
        {
            m_teamFilter = teamFilter;
            m_valuePerSeed = valuePerSeed;
            m_fixedValue = fixedValue;
        }

        public PlayerTarget TeamFilter
        {
            get
            {
                return m_teamFilter;
            }

            set
            {
                m_teamFilter = value;
            }
        }

        public int ValuePerSeed
        {
            get
            {
                return m_valuePerSeed;
            }

            set
            {
                m_valuePerSeed = value;
            }
        }

        public int FixedValue
        {
            get
            {
                return m_fixedValue;
            }

            set
            {
                m_fixedValue = value;
            }
        }
    }
}
