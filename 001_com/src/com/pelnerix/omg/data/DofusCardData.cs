/*
 * Card data whose CardType is always CardType.Dofus, whatever DofusType holds.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("DofusCard")]
    public class DofusCardData : CardData
    {
        [Order(21)]
        private DofusType m_dofusType;

        public override CardType CardType
        {
            get
            {
                return CardType.Dofus;
            }
        }

        /// <summary>
        /// The parameterless constructor leaves m_dofusType at its default value until the property
        /// setter assigns one.
        /// </summary>
        public DofusCardData()
        {
        }

        public DofusCardData(DofusType dofusType)
        {
            m_dofusType = dofusType;
        }

        public DofusType DofusType
        {
            get
            {
                return m_dofusType;
            }
            set
            {
                m_dofusType = value;
            }
        }
    }
}
