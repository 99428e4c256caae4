/*
 * Concrete shop entry with a Quantity defaulting to 1, a Price and a PurchaseLimit defaulting to
 * 0, and a list of ShopItem objects.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
	[EditionName("ShopEntry")]
	public class ShopEntry : AbstractShopEntry
	{
		private int m_quantity = 1;
		private int m_price = 0;
		private int m_purchaseLimit = 0;
		private List<ShopItem> m_items = new List<ShopItem>();

		public ShopEntry()
		{
		}

		/// <summary>
		/// This constructor sets only the three numbers. Items still starts as an empty list and
		/// has to be filled through the property.
		/// </summary>
		public ShopEntry(int quantity, int price, int purchaseLimit)
		{
			m_quantity = quantity;
			m_price = price;
			m_purchaseLimit = purchaseLimit;
		}

		public int Quantity
		{
			get { return m_quantity; }
			set { m_quantity = value; }
		}

		public int Price
		{
			get { return m_price; }
			set { m_price = value; }
		}

		public int PurchaseLimit
		{
			get { return m_purchaseLimit; }
			set { m_purchaseLimit = value; }
		}

		public List<ShopItem> Items
		{
			get { return m_items; }
			set { m_items = value; }
		}
	}
}
