/*
 * Trading-card filter listing specific trading card ids. The list starts empty. The setter
 * replaces the whole list with the reference it is given, which may be null.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
	[EditionName("MultipleSpecificCardsFilter")]
	public class MultipleSpecificCardsFilter : TradingCardsFilter
	{
        [EditionClass("TradingCardSelectorGUI")]
		private List<TradingCardId> m_tradingCardIds = new List<TradingCardId>();

		public MultipleSpecificCardsFilter()
		{
		}
		public List<TradingCardId> TradingCardIds
		{
			get
			{
				return this.m_tradingCardIds;
			}
			set
			{
				this.m_tradingCardIds = value;
			}
		}
	}
}
