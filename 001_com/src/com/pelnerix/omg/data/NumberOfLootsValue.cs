/*
 * Holds the two integer parameters of a dynamic value described as the number of loots: a value
 * per loot and a fixed value. The parameterless constructor leaves both at 0. The two-argument
 * constructor and the setters store any int as given.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [Description("Number of Loots")]
    [EditionName("NumberOfLoots")]
    public class NumberOfLootsValue : DynamicValue
	{
		
		private int m_valuePerLoot;
		private int m_fixedValue;
        

        public NumberOfLootsValue()
        {
        }

        public NumberOfLootsValue(int valuePerLoot, int fixedValue)
        {
            m_valuePerLoot = valuePerLoot;
            m_fixedValue = fixedValue;
        }


        public int ValuePerLoot
        {
            get
            {
                return m_valuePerLoot;
            }
            set
            {
                m_valuePerLoot = value;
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
    }
}
