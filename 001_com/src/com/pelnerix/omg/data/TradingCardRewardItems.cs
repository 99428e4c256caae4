/*
 * Defines card reward items under AbstractCardRewardItemData: one listing specific trading cards,
 * and one holding a quantity alongside a card list.
 */
using Pelnerix.Core;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Common;

namespace com.pelnerix.omg.data
{
	[EditionName("AbstractCardRewardItem")]
	public abstract class AbstractCardRewardItemData : AbstractRewardItemData
	{
		public AbstractCardRewardItemData()
			: base()
		{
		}
	}

	/// <summary>
	/// Reward item holding a list of trading card ids.
	/// </summary>
	[EditionName("CardListRewardItem")]
	public class CardListRewardItemData : AbstractCardRewardItemData
	{
		/// <summary>
		/// EditionClass names TradingCardSelectorGUI for this list; each instance starts with its
		/// own empty list.
		/// </summary>
		[EditionClass("TradingCardSelectorGUI")]
		private List<TradingCardId> m_tradingCardIds = new List<TradingCardId>();

		public CardListRewardItemData()
			: base()
		{
		}

		public List<TradingCardId> TradingCardIds
		{
			get
			{
				return m_tradingCardIds;
			}

			set
			{
				m_tradingCardIds = value;
			}
		}
	}

	/// <summary>
	/// Reward item pairing a quantity with a card list.
	/// </summary>
	[EditionName("CardsRandomInListRewardItem")]
	public class CardsRandomInListRewardItemData : AbstractCardRewardItemData
	{
		/// <summary>
		/// Quantity defaults to 1; only the quantity constructor changes it, and that constructor
		/// leaves the card list empty.
		/// </summary>
		private int m_quantity = 1;

		[EditionClass("TradingCardSelectorGUI")]
		private List<TradingCardId> m_tradingCardIds = new List<TradingCardId>();

		public CardsRandomInListRewardItemData()
			: base()
		{
		}

		public CardsRandomInListRewardItemData(int quantity)
			: base()
		{
			m_quantity = quantity;
		}

		public int Quantity
		{
			get
			{
				return m_quantity;
			}

			set
			{
				m_quantity = value;
			}
		}

		public List<TradingCardId> TradingCardIds
		{
			get
			{
				return m_tradingCardIds;
			}

			set
			{
				m_tradingCardIds = value;
			}
		}
	}
}
