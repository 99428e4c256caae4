/*
 * Chat configuration whose MessagesLimit defaults to a QuantityPerDuration with Treshold 1 and
 * DurationInSec 1.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("FastChatConfig")]
	public class FastChatConfigData
	{
		private QuantityPerDuration m_messagesLimit = new QuantityPerDuration();

		public FastChatConfigData()
		{
		}

		public FastChatConfigData(QuantityPerDuration messagesLimit)
		{
			m_messagesLimit = messagesLimit;
		}

		public QuantityPerDuration MessagesLimit
		{
			get { return m_messagesLimit; }
			set { m_messagesLimit = value; }
		}
	}
}
