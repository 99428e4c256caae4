/*
 * Shop item that names a single God, which stays at the type's default until it is set.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("ShopGod")]
	public class ShopGod : ShopItem
	{
		private God m_god;

		public ShopGod()
		{
		}

		public ShopGod(God god)
		{
			m_god = god;
		}

		public God God
		{
			get { return m_god; }
			set { m_god = value; }
		}
	}
}
