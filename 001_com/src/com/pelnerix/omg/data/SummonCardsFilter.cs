/*
 * A TradingCardsFilter subtype holding an optional summon family.
 */
using System;

namespace com.pelnerix.omg.data
{
    [EditionName("SummonCardsFilter")]
    public class SummonCardsFilter : TradingCardsFilter
    {
        /// <summary>
        /// Nullable, so it is null after the parameterless constructor and may also be passed as
        /// null.
        /// </summary>
        private System.Nullable<SummonFamily> m_summonFamily;

        public SummonCardsFilter()
        {
        }

        public SummonCardsFilter(System.Nullable<SummonFamily> summonFamily)
        {
            m_summonFamily = summonFamily;
        }

        public System.Nullable<SummonFamily> SummonFamily
        {
            get
            {
                return m_summonFamily;
            }
            set
            {
                m_summonFamily = value;
            }
        }
    }
}
