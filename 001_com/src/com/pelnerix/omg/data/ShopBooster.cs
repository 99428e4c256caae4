/*
 * Shop item granting a Quantity of a booster chosen by BoosterId. Both start at 0, and the id
 * field is tagged with the BoosterSelectorGUI edition class.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("ShopBooster")]
	public class ShopBooster : ShopItem
	{
		private int m_quantity = 0;
		[EditionClass("BoosterSelectorGUI")]
		private BoosterId m_boosterId = 0;

		public ShopBooster()
		{
		}

		public ShopBooster(int quantity, BoosterId boosterId)
		{
			m_quantity = quantity;
			m_boosterId = boosterId;
		}

		public int Quantity
		{
			get { return m_quantity; }
			set { m_quantity = value; }
		}

		public BoosterId BoosterId
		{
			get { return m_boosterId; }
			set { m_boosterId = value; }
		}
	}
}
