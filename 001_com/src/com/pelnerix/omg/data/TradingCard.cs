/*
 * Data for one trading card: its own TradingCardId, the CardDataId it refers to, an ExtensionId,
 * and two flags. The type has no base class in this declaration and no logic; instances are filled
 * through the five-argument constructor or the property setters.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("TradingCard")]
    public class TradingCard
    {
        private TradingCardId m_id;

        private CardDataId m_dataId;

        /// <summary>
        /// The EditionClass attribute names ExtensionSelectorGUI for this field only; the other
        /// fields carry no attribute.
        /// </summary>
        [EditionClass("ExtensionSelectorGUI")]
        private ExtensionId m_extensionId;

        private bool m_isMain;

        private bool m_isFoil;

        /// <summary>
        /// Without arguments, the three ids keep their default values and IsMain and IsFoil are
        /// false.
        /// </summary>
        public TradingCard()
        {
        }

        /// <summary>
        /// All five values are stored as given, with no check that the ids are set or that the
        /// flags agree with each other.
        /// </summary>
        public TradingCard(TradingCardId id, CardDataId dataId, ExtensionId extensionId, bool isMain, bool isFoil)
        {
            m_id = id;
            m_dataId = dataId;
            m_extensionId = extensionId;
            m_isMain = isMain;
            m_isFoil = isFoil;
        }

        public TradingCardId Id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        public CardDataId DataId
        {
            get
            {
                return m_dataId;
            }
            set
            {
                m_dataId = value;
            }
        }

        public ExtensionId ExtensionId
        {
            get
            {
                return m_extensionId;
            }
            set
            {
                m_extensionId = value;
            }
        }

        public bool IsMain
        {
            get
            {
                return m_isMain;
            }
            set
            {
                m_isMain = value;
            }
        }

        public bool IsFoil
        {
            get
            {
                return m_isFoil;
            }
            set
            {
                m_isFoil = value;
            }
        }
    }
}
