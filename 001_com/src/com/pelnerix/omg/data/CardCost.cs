/*
 * Describes a secondary cost as a quantity of cards moved from one CardLocation to another. It
 * only stores these three values and has no behaviour of its own.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("CardCost")]
    public class CardCost : SecondaryCost
    {
        private CardLocation m_from;
        private CardLocation m_to;
        private int m_quantity;

        /// <summary>
        /// Leaves From and To at their type's default and Quantity at 0, so callers using this
        /// constructor set the properties afterwards.
        /// </summary>
        public CardCost()
        {
        }

        public CardCost(CardLocation from, CardLocation to, int quantity)
        {
            m_from = from;
            m_to = to;
            m_quantity = quantity;
        }

        public CardLocation From
        {
            get
            {
                return m_from;
            }

            set
            {
                m_from = value;
            }
        }

        public CardLocation To
        {
            get
            {
                return m_to;
            }

            set
            {
                m_to = value;
            }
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
    }
}
