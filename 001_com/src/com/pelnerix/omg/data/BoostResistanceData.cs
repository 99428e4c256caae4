/*
 * Effect data with duration, accepted on Summon targets, that stores a Boost dynamic value
 * defaulting to a constant integer of 1.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("BoostResistance")]
	[EffectTargetAccepted("Summon")]
	public class BoostResistanceData : EffectDataWithDuration
	{
		private DynamicValue m_boost = new ConstIntegerValue(1);

		public BoostResistanceData()
		{
		}

		public BoostResistanceData(DynamicValue boost)
		{
			m_boost = boost;
		}

		public DynamicValue Boost
		{
			get { return m_boost; }
			set { m_boost = value; }
		}
	}
}
