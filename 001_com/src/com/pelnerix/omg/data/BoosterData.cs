/*
 * Holds only a BoosterId, set through the constructor or the Id property.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("Booster")]
	public class BoosterData
	{
		private BoosterId m_id;

		public BoosterData()
		{
		}

		public BoosterData(BoosterId id)
		{
			m_id = id;
		}

		public BoosterId Id
		{
			get { return m_id; }
			set { m_id = value; }
		}
	}
}
