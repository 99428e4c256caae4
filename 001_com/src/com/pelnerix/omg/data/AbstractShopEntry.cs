/*
 * Abstract base for shop entries that holds only a ShopEntryId, settable by constructor or
 * property.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("AbstractShopEntry")]
	public abstract class AbstractShopEntry
	{
		private ShopEntryId m_id;

		public AbstractShopEntry()
		{
		}

		public AbstractShopEntry(ShopEntryId id)
		{
			m_id = id;
		}

		public ShopEntryId Id
		{
			get { return m_id; }
			set { m_id = value; }
		}
	}
}
