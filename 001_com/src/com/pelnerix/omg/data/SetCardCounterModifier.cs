/*
 * Holds a card-counter modifier described as forcing the counter to a value. Value starts as a
 * constant integer of 1 with the parameterless constructor. It takes any DynamicValue, including
 * null, through the other constructor or the setter.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [Description("Force le compteur de la carte à la valeur")]
    [EditionName("SetCardCounterModifier")]
    public class SetCardCounterModifier : CardCounterModifier
    {
        private DynamicValue m_value = new ConstIntegerValue(1);

        public SetCardCounterModifier()
        {

        }

        public SetCardCounterModifier(DynamicValue value)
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
