/*
 * Shop item holding a Quantity of wheel tokens, 0 unless it is given to the constructor or set.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("ShopWheelToken")]
	public class ShopWheelToken : ShopItem
	{
		private int m_quantity = 0;

		public ShopWheelToken()
		{
		}

		public ShopWheelToken(int quantity)
		{
			m_quantity = quantity;
		}

		public int Quantity
		{
			get { return m_quantity; }
			set { m_quantity = value; }
		}
	}
}
