/*
 * A SummonCardFilter that names a SummonFamily and a flag about excluding the caster. Both are
 * stored behind plain properties.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("RandomSummonCardFromFamilyFilter")]
    public class RandomSummonCardFromFamilyFilter : SummonCardFilter
    {
        private SummonFamily m_family;
        /// <summary>
        /// Defaults to true, so the parameterless constructor excludes the caster unless
        /// ExcludeCaster is later set to false; the two-argument constructor always overwrites it.
        /// </summary>
        private bool m_excludeCaster = true;

        public RandomSummonCardFromFamilyFilter()
        {
        }

        public RandomSummonCardFromFamilyFilter(SummonFamily family, bool excludeCaster)
        {
            m_family = family;
            m_excludeCaster = excludeCaster;
        }

        public SummonFamily Family
        {
            get
            {
                return m_family;
            }

            set
            {
                m_family = value;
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
