/*
 * Defines the cost modifier hierarchy: an abstract base, an abstract variant carrying a
 * DynamicValue, and AddCostModifier, which per its description adds that value to a card's cost.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	[EditionName("CostModifier")]
	public abstract class CostModifier
	{
		public CostModifier()
		{
		}
	}

	[EditionName("CostModifierWith")]
	public abstract class CostModifierWithValue : CostModifier
	{
		/// <summary>
		/// Defaults to a constant of 1 when built without a value.
		/// </summary>
		private DynamicValue m_value = new ConstIntegerValue(1);

		public CostModifierWithValue()
			: base()
		{
		}

		public CostModifierWithValue(DynamicValue value)
			: base()
		{
			m_value = value;
		}

		public DynamicValue Value
		{
			get
			{
				return m_value;
			}

			set
			{
				m_value = value;
			}
		}
	}

	[EditionName("AddCostModifier")]
	[Description("Ajoute au cout de la carte")]
	public class AddCostModifier : CostModifierWithValue
	{
		public AddCostModifier()
			: base()
		{
		}
	}
}
