/*
 * Holds one version's modified and recyclable card ids. Both lists stay null until AddCards copies
 * them in from sets.
 */
using System.Collections.Generic;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Datas.Cards
{
  public class VersionModifications
  {

    private VersionId m_id;
    private List<TradingCardId> m_modifiedCards;
    private List<TradingCardId> m_recyclableCards;

    public VersionModifications(VersionId id)
    {
      m_id = id;
    }

    public VersionId Id
    {
      get { return m_id; }
    }

    /// <summary>
    /// All modified cards for this version.
    /// </summary>
    public IList<TradingCardId> ModifiedCards
    {
      get { return m_modifiedCards; }
    }

    public IList<TradingCardId> RecyclableCards
    {
      get { return m_recyclableCards; }
    }

    public void AddCards(HashSet<TradingCardId> modified, HashSet<TradingCardId> recyclable, VersionModificationCardSorter sorter)
    {
      m_modifiedCards = new List<TradingCardId>(modified);
      m_recyclableCards = new List<TradingCardId>(recyclable);
      // Only the modified list is sorted. Recyclable ids keep the order in which the HashSet
      // enumerated them.
      m_modifiedCards.Sort(sorter);
    }
  }
}
