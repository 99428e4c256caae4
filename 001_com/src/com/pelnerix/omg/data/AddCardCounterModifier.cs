/*
 * Holds a card-counter modifier described as adding to the card's counter. With the parameterless
 * constructor, Value is a constant integer of 1. The other constructor, or the setter, replaces it
 * with any DynamicValue, including null.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [Description("Ajoute au compteur de la carte")]
    [EditionName("AddCardCounterModifier")]
    public class AddCardCounterModifier : CardCounterModifier
    {
        private DynamicValue m_value = new ConstIntegerValue(1);

        public AddCardCounterModifier()
        {

        }
        public AddCardCounterModifier(DynamicValue value)
        {
            m_value = value;
        }

        public DynamicValue Value
        {
            set
            {
                m_value = value;
            }
            get
            {
                return m_value;
            }
        }
    }
}
