/*
 * Defines a card filter that selects trading cards by extension, holding only the chosen
 * ExtensionId.
 */
namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Filtre de sélection de cartes selon une extension
    /// </summary>
    [EditionName("ExtensionCardsFilter")]
    public class ExtensionCardsFilter : TradingCardsFilter
    {
        [EditionClass("ExtensionSelectorGUI")]
        private ExtensionId m_extension;

        /// <summary>
        /// Leaves the extension at its type's default until the property or the other constructor
        /// sets it.
        /// </summary>
        public ExtensionCardsFilter()
        {
            
        }

        public ExtensionCardsFilter(ExtensionId extension)
        {
            m_extension = extension;
        }

        public ExtensionId Extension
        {
            get
            {
                return m_extension;
            }

            set
            {
                m_extension = value;
            }
        }
    }
}
