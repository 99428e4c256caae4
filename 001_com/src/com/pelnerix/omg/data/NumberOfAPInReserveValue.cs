/*
 * DynamicValue configured by a fixed value, a per-AP value and a PlayerTarget team filter. The
 * parameterless constructor leaves all three at their type defaults. The class stores these
 * settings and computes nothing itself.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	[Description("Number of AP in player reserve")]
	[EditionName("NumberOfAPInReserve")]
	public class NumberOfAPInReserveValue : DynamicValue
	{
		private int m_fixedValue;
		private int m_valuePerAP;
		private PlayerTarget m_teamFilter;

		public NumberOfAPInReserveValue()
		{
		}

		public NumberOfAPInReserveValue(int fixedValue, int valuePerAP, PlayerTarget teamFilter)
		{
			m_fixedValue = fixedValue;
			m_valuePerAP = valuePerAP;
			m_teamFilter = teamFilter;
		}

		public int FixedValue
		{
			get { return m_fixedValue; }
			set { m_fixedValue = value; }
		}

		public int ValuePerAP
		{
			get { return m_valuePerAP; }
			set { m_valuePerAP = value; }
		}

		public PlayerTarget TeamFilter
		{
			get { return m_teamFilter; }
			set { m_teamFilter = value; }
		}
	}
}
