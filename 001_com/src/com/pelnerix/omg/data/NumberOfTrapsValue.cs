/*
 * Defines a DynamicValue tied to the number of traps. It stores a team filter, an amount per trap
 * and a fixed amount as editable properties; the class itself computes nothing from them.
 */
using System.ComponentModel;
using static Pelnerix.OMG.Games.Common;

namespace com.pelnerix.omg.data
{
	[EditionName("NumberOfTraps")]
	[Description("Number of Traps")]
	public class NumberOfTrapsValue : DynamicValue
	{
		private PlayerTarget m_teamFilter;
		private int m_valuePerTrap;
		private int m_fixedValue;

		/// <summary>
		/// Leaves both amounts at zero and the team filter at its default.
		/// </summary>
		public NumberOfTrapsValue()
			: base()
		{
		}

		public NumberOfTrapsValue(PlayerTarget teamFilter, int valuePerTrap, int fixedValue)
			: base()
		{
			m_teamFilter = teamFilter;
			m_valuePerTrap = valuePerTrap;
			m_fixedValue = fixedValue;
		}

		public PlayerTarget TeamFilter
		{
			get
			{
				return m_teamFilter;
			}

			set
			{
				m_teamFilter = value;
			}
		}

		public int ValuePerTrap
		{
			get
			{
				return m_valuePerTrap;
			}

			set
			{
				m_valuePerTrap = value;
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
