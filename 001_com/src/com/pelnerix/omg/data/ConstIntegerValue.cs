/*
 * Dynamic value that holds one fixed integer, set through either constructor or the property.
 */
using Pelnerix.Framework.Helpers.Extensions;

namespace com.pelnerix.omg.data
{    
    [EditionName("ConstInteger")]
    public class ConstIntegerValue : DynamicValue
    {
        private int m_value;

        public ConstIntegerValue()
        {
        }

        public ConstIntegerValue(int value)
        {
            m_value = value;
        }


        /// <summary>
        /// This hides the base Value, but the base getter casts back to this type and reads this
        /// same property, so both routes agree.
        /// </summary>
        public new int Value { get => m_value; set => m_value = value; }
    }
}
