/*
 * Dynamic value data made of a per-card amount, a fixed amount, a card location and a CardsFilter.
 * The code shown only stores and exposes these settings.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("NumberOfCards")]
    [Description("Number of deck cards")]
    public class NumberOfCardsValue : DynamicValue
    {
        private int m_valuePerCard;

        private int m_fixedValue;

        /// <summary>
        /// By default the origin is CardLocation.OwnHand and the filter is a new AllCardsFilter, so
        /// a parameterless instance never has a null CardFilter.
        /// </summary>
        private CardLocation m_originFilter = CardLocation.OwnHand;

        private CardsFilter m_cardFilter = new AllCardsFilter();

        public NumberOfCardsValue()
        {
        }

        /// <summary>
        /// This constructor overwrites both defaults with whatever is passed, including a null
        /// cardFilter. ValuePerCard and FixedValue otherwise default to 0.
        /// </summary>
        public NumberOfCardsValue(int valuePerCard, int fixedValue, CardLocation originFilter, CardsFilter cardFilter)
        {
            m_valuePerCard = valuePerCard;
            m_fixedValue = fixedValue;
            m_originFilter = originFilter;
            m_cardFilter = cardFilter;
        }

        public int ValuePerCard
        {
            get
            {
                return m_valuePerCard;
            }
            set
            {
                m_valuePerCard = value;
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

        public CardLocation OriginFilter
        {
            get
            {
                return m_originFilter;
            }
            set
            {
                m_originFilter = value;
            }
        }

        public CardsFilter CardFilter
        {
            get
            {
                return m_cardFilter;
            }
            set
            {
                m_cardFilter = value;
            }
        }
    }
}
