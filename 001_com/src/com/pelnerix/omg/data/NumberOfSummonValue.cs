/*
 * Dynamic value data describing a count of summons. It holds a family filter, a team filter, a
 * per-summon amount, a fixed amount and a wounded-only flag. These values are stored and exposed
 * without any computation in the code shown.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("NumberOfSummon")]
    [Description("Number of Summons")]
    public class NumberOfSummonValue : DynamicValue
    {
        private SummonFamily m_familyFilter;

        private PlayerTarget m_teamFilter;

        private int m_valuePerSummon;

        private int m_fixedValue;

        /// <summary>
        /// Defaults to false, so a parameterless instance does not restrict by wounded state unless
        /// set.
        /// </summary>
        private bool m_woundedOnly;

        /// <summary>
        /// Without arguments, both amounts are 0 and the two filters keep their types' default
        /// values. All five settings can be given at once through the other constructor.
        /// </summary>
        public NumberOfSummonValue()
        {
        }

        public NumberOfSummonValue(SummonFamily familyFilter, PlayerTarget teamFilter, int valuePerSummon, int fixedValue, bool woundedOnly)
        {
            m_familyFilter = familyFilter;
            m_teamFilter = teamFilter;
            m_valuePerSummon = valuePerSummon;
            m_fixedValue = fixedValue;
            m_woundedOnly = woundedOnly;
        }

        public SummonFamily FamilyFilter
        {
            get
            {
                return m_familyFilter;
            }
            set
            {
                m_familyFilter = value;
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

        public int ValuePerSummon
        {
            get
            {
                return m_valuePerSummon;
            }
            set
            {
                m_valuePerSummon = value;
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

        public bool WoundedOnly
        {
            get
            {
                return m_woundedOnly;
            }
            set
            {
                m_woundedOnly = value;
            }
        }
    }
}
