
/*
 * A CardsFilter selecting by a single card instance id; the parameterless constructor leaves the
 * id at zero.
 */
using com.pelnerix.omg.data;

namespace com.pelnerix.omg.data
{
	[EditionName("CardInstanceFilter")]
	public class CardInstanceFilter : CardsFilter
	{
		private int m_instanceId;

		public CardInstanceFilter()
			: base()
		{
		}

		public CardInstanceFilter(int instanceId)
			: base()
		{
			m_instanceId = instanceId;
		}

		public int InstanceId
		{
			get
			{
				return m_instanceId;
			}

			set
			{
				m_instanceId = value;
			}
		}
	}
}
