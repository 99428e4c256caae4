/*
 * Dynamic value that holds one fixed float, set through either constructor or the property.
 */
using Pelnerix.Framework.Helpers.Extensions;

namespace com.pelnerix.omg.data
{
    [EditionName("ConstFloat")]
    public class ConstFloatValue : DynamicValue
    {
        private float m_value;

        public ConstFloatValue()
        {
        }

        public ConstFloatValue(float value)
        {
            m_value = value;
        }


        /// <summary>
        /// This "new" property hides the base int Value. Through a DynamicValue reference the base
        /// getter runs instead and returns 0, because this type isn't ConstIntegerValue.
        /// </summary>
        public new float Value { get => m_value; set => m_value = value; }
    }
}
