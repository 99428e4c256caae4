/*
 * Stores the parameters of a dynamic value tied to a number of bushes: a PlayerTarget team filter,
 * an amount per bush and a fixed amount. The class holds no evaluation logic; it only stores the
 * three values behind plain properties.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("NumberOfBushes")]
    [Description("Number of Bushes")]
    public class NumberOfBushesValue : DynamicValue
    {
        private PlayerTarget m_teamFilter;

        private int m_valuePerBush;

        private int m_fixedValue;

        /// <summary>
        /// Leaves TeamFilter at its type's default and both amounts at 0.
        /// </summary>
        public NumberOfBushesValue()
        {
        }

        /// <summary>
        /// Both amounts are ints, so swapping valuePerBush and fixedValue still compiles; for
        /// example, (filter, 2, 5) sets ValuePerBush to 2 and FixedValue to 5.
        /// </summary>
        public NumberOfBushesValue(PlayerTarget teamFilter, int valuePerBush, int fixedValue)
        {
            m_teamFilter = teamFilter;
            m_valuePerBush = valuePerBush;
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

        public int ValuePerBush
        {
            get
            {
                return m_valuePerBush;
            }

            set
            {
                m_valuePerBush = value;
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
