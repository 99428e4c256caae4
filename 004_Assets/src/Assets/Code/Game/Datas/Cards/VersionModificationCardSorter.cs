/*
 * Orders trading card ids by god type, then rarity, then action point cost, then raw id value.
 * Each card is looked up in the dictionary given at construction.
 */
using System.Collections.Generic;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Datas.Cards
{
  public class VersionModificationCardSorter : IComparer<TradingCardId>
  {

    private readonly TradingCardDictionary m_cards;

    public VersionModificationCardSorter(TradingCardDictionary cards)
    {
      m_cards = cards;
    }

    public int Compare(TradingCardId x, TradingCardId y)
    {
      TradingCardAsset cardX = m_cards.Get(x);
      TradingCardAsset cardY = m_cards.Get(y);
      if (x.Equals(y)) return 0;
      // Equal ids give 0 even when unknown. An id with no card sorts before any known card.
      if (cardX == null) return -1;
      if (cardY == null) return 1;
      if (cardX.CardData.GodType < cardY.CardData.GodType) return -1;
      if (cardX.CardData.GodType > cardY.CardData.GodType) return 1;
      if (cardX.CardData.Rarity < cardY.CardData.Rarity) return -1;
      if (cardX.CardData.Rarity > cardY.CardData.Rarity) return 1;
      if (cardX.CardData.CostAP < cardY.CardData.CostAP) return -1;
      if (cardX.CardData.CostAP > cardY.CardData.CostAP) return 1;
      // Final tie-break: ids 5 and 3 with equal keys give 2, which places 3 first.
      return (int) (x.Value - y.Value);
    }
  }
}
