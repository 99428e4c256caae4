/*
 * Dynamic value data holding a fixed number plus two filters. The code shown stores and exposes
 * them but does not compute anything from them.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// The Description attribute from System.ComponentModel attaches the readable label "Number of
    /// AP" to the type.
    /// </summary>
    [EditionName("NumberOfAP")]
    [Description("Number of AP")]
    public class NumberOfAPValue : DynamicValue
    {
        private int m_fixedValue;

        private PlayerTarget m_teamFilter;

        private NumberOfAPQuantity m_quantityFilter;

        /// <summary>
        /// Used without arguments, FixedValue is 0 and both filters keep the default values of
        /// their types.
        /// </summary>
        public NumberOfAPValue()
        {
        }

        public NumberOfAPValue(int fixedValue, PlayerTarget teamFilter, NumberOfAPQuantity quantityFilter)
        {
            m_fixedValue = fixedValue;
            m_teamFilter = teamFilter;
            m_quantityFilter = quantityFilter;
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

        public NumberOfAPQuantity QuantityFilter
        {
            get
            {
                return m_quantityFilter;
            }
            set
            {
                m_quantityFilter = value;
            }
        }
    }
}
