/*
 * Target filter data with four independent flags: Summoning, Dofus, Aoe and Fighter. The
 * parameterless constructor leaves all four false. Any combination can be set through the
 * properties or through the four-argument constructor.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("IsOneOfFilter")]
	public class IsOneOfFilterData : TargetFilterData
	{
		private bool m_summoning;
		private bool m_dofus;
		private bool m_aoe;
		private bool m_fighter;

		public IsOneOfFilterData()
		{
		}

		public IsOneOfFilterData(bool summoning, bool dofus, bool aoe, bool fighter)
		{
			m_summoning = summoning;
			m_dofus = dofus;
			m_aoe = aoe;
			m_fighter = fighter;
		}

		public bool Summoning
		{
			get { return m_summoning; }
			set { m_summoning = value; }
		}

		public bool Dofus
		{
			get { return m_dofus; }
			set { m_dofus = value; }
		}

		public bool Aoe
		{
			get { return m_aoe; }
			set { m_aoe = value; }
		}

		public bool Fighter
		{
			get { return m_fighter; }
			set { m_fighter = value; }
		}
	}
}
