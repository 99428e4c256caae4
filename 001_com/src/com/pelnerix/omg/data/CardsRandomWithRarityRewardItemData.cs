/*
 * Card reward item data storing a CardRarity and a Quantity. The parameterless constructor keeps
 * Quantity at 1, while the other constructor stores whatever quantity it is given.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("CardsRandomWithRarityRewardItem")]
	public class CardsRandomWithRarityRewardItemData : AbstractCardRewardItemData
	{
		private CardRarity m_rarity;
		private int m_quantity = 1;

		public CardsRandomWithRarityRewardItemData()
		{
		}

		public CardsRandomWithRarityRewardItemData(CardRarity rarity, int quantity)
		{
			m_rarity = rarity;
			m_quantity = quantity;
		}

		public CardRarity Rarity
		{
			get { return m_rarity; }
			set { m_rarity = value; }
		}

		public int Quantity
		{
			get { return m_quantity; }
			set { m_quantity = value; }
		}
	}
}
