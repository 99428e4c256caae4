/*
 * Holds five integer counts, one per tier named Common, Silver, Gold, Krosmic and Infinite. Each
 * count is readable and writable through a plain property with no validation.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("CardOccurences")]
    public class CardOccurencesData
    {
        private int m_common;
        private int m_silver;
        private int m_gold;
        private int m_krosmic;
        private int m_infinite;

        /// <summary>
        /// All five counts start at 0, and nothing in the setters prevents negative values.
        /// </summary>
        public CardOccurencesData()
        {
        }

        /// <summary>
        /// Arguments follow field order, common first and infinite last. All five are ints, so a
        /// swapped argument still compiles; for example, passing (0, 3, 0, 0, 0) puts 3 in Silver.
        /// </summary>
        public CardOccurencesData(
            int common,
            int silver,
            int gold,
            int krosmic,
            int infinite
        )
        {
            m_common = common;
            m_silver = silver;
            m_gold = gold;
            m_krosmic = krosmic;
            m_infinite = infinite;
        }

        public int Common
        {
            get
            {
                return m_common;
            }

            set
            {
                m_common = value;
            }
        }

        public int Silver
        {
            get
            {
                return m_silver;
            }

            set
            {
                m_silver = value;
            }
        }

        public int Gold
        {
            get
            {
                return m_gold;
            }

            set
            {
                m_gold = value;
            }
        }

        public int Krosmic
        {
            get
            {
                return m_krosmic;
            }

            set
            {
                m_krosmic = value;
            }
        }

        public int Infinite
        {
            get
            {
                return m_infinite;
            }

            set
            {
                m_infinite = value;
            }
        }
    }
}
