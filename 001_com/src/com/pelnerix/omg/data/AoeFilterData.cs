/*
 * Target filter data holding an optional AoeType and AoeSubType. Both stay null unless passed to
 * the constructor or set. The class stores them without checking that the sub type matches the
 * type.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	[EditionName("AoeFilter")]
	[Description("Filtre les aoe en fonction de leur type / sous type")]
	public class AoeFilterData : TargetFilterData
	{
		private AoeType? m_aoeType = null;
		private AoeSubType? m_aoeSubType = null;

		public AoeFilterData()
		{
		}

		public AoeFilterData(AoeType? aoeType, AoeSubType? aoeSubType)
		{
			m_aoeType = aoeType;
			m_aoeSubType = aoeSubType;
		}

		public AoeType? AoeType
		{
			get { return m_aoeType; }
			set { m_aoeType = value; }
		}

		public AoeSubType? AoeSubType
		{
			get { return m_aoeSubType; }
			set { m_aoeSubType = value; }
		}
	}
}
