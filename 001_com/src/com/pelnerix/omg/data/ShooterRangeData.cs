/*
 * Effect data, accepted on Summon targets, that stores a minimum and a maximum range as dynamic
 * values.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	[EditionName("ShooterRange")]
	[EffectTargetAccepted("Summon")]
	[Description("Donne la capacité Tireur")]
	public class ShooterRangeData : EffectData
	{
		/// <summary>
		/// The defaults are constants 1 and 2. The two values are independent, and this class does
		/// not keep RangeMin at or below RangeMax.
		/// </summary>
		private DynamicValue m_rangeMin = new ConstIntegerValue(1);
		private DynamicValue m_rangeMax = new ConstIntegerValue(2);

		public ShooterRangeData()
		{
		}

		public ShooterRangeData(DynamicValue rangeMin, DynamicValue rangeMax)
		{
			m_rangeMin = rangeMin;
			m_rangeMax = rangeMax;
		}

		public DynamicValue RangeMin
		{
			get { return m_rangeMin; }
			set { m_rangeMin = value; }
		}

		public DynamicValue RangeMax
		{
			get { return m_rangeMax; }
			set { m_rangeMax = value; }
		}
	}
}
