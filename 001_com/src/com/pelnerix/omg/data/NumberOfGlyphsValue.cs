/*
 * Defines a DynamicValue tied to the number of glyphs. It stores a team filter, an amount per
 * glyph and a fixed amount as editable properties; the class itself computes nothing from them.
 */
using System.ComponentModel;
using static Pelnerix.OMG.Games.Common;

namespace com.pelnerix.omg.data
{
	[EditionName("NumberOfGlyphs")]
	[Description("Number of Glyphs")]
	public class NumberOfGlyphsValue : DynamicValue
	{
		private PlayerTarget m_teamFilter;
		private int m_valuePerGlyph;
		private int m_fixedValue;

		/// <summary>
		/// Leaves both amounts at zero and the team filter at its default.
		/// </summary>
		public NumberOfGlyphsValue()
			: base()
		{
		}

		public NumberOfGlyphsValue(PlayerTarget teamFilter, int valuePerGlyph, int fixedValue)
			: base()
		{
			m_teamFilter = teamFilter;
			m_valuePerGlyph = valuePerGlyph;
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

		public int ValuePerGlyph
		{
			get
			{
				return m_valuePerGlyph;
			}

			set
			{
				m_valuePerGlyph = value;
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
