/*
 * Builds two lists for each game version: the cards whose changes are shown and the cards that may
 * be recycled. Init gets them by scanning every trading card's version modifications once, and
 * stores the result as VersionModifications objects. Get throws KeyNotFoundException for a version
 * that no card mentions, so Init must run first.
 */
using System.Collections.Generic;
using Assets.Code.Game.Datas.EvolutiveCard;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Datas.Cards
{
  public class VersionDictionary
  {

    private readonly Dictionary<VersionId, VersionModifications> m_modifications = new Dictionary<VersionId, VersionModifications>();
    
    public VersionModifications Get(VersionId version)
    {
      return m_modifications[version];
    }

    public void Init(TradingCardDictionary cardDictionary, EvolutiveCardDictionary evolutiveCardDictionary, DeckConfiguration deckConfiguration)
    {
      var modifiedCardsPerVersion = new Dictionary<VersionId, HashSet<TradingCardId>>();
      var recyclableCardsPerVersion = new Dictionary<VersionId, HashSet<TradingCardId>>();
      foreach (TradingCardAsset cardAsset in cardDictionary)
      {
        List<VersionModification> mods = cardAsset.CardData.VersionModifications;
        foreach (VersionModification mod in mods)
        {
          HashSet<TradingCardId> modifiedCards;
          // Both sets are created together for each version seen. The recyclable lookup in the
          // final loop therefore always finds an entry, and a version whose modifications are all
          // hidden still gets an empty modified list.
          if (!modifiedCardsPerVersion.TryGetValue(mod.VersionId, out modifiedCards))
          {
            modifiedCardsPerVersion[mod.VersionId] = modifiedCards = new HashSet<TradingCardId>();
          }
          HashSet<TradingCardId> recyclableCards;
          if (!recyclableCardsPerVersion.TryGetValue(mod.VersionId, out recyclableCards))
          {
            recyclableCardsPerVersion[mod.VersionId] = recyclableCards = new HashSet<TradingCardId>();
          }
          EvolutiveCardId evolutiveId;
          TradingCardId linkedCardId;
          // A level-up-only card is credited to the trading card of its evolutive card's first
          // level. Recycling therefore targets that base card.
          if (GameSingleton.Instance.EvolutiveCardLevelUpOnlyTradingCards.TryGetValue(cardAsset.Id, out evolutiveId)) {
            linkedCardId = evolutiveCardDictionary.GetCard(evolutiveId).Data.Levels[0].RelatedTradingCardId;
          } else {
            linkedCardId = cardAsset.Id;
          }
          if (mod.Visible) {
            modifiedCards.Add(cardAsset.Id);
          }
          // Preset deck cards and cards with any exclusivity are never recyclable. The HashSet
          // drops repeats when several cards link to one base card.
          if (mod.Recyclable && !deckConfiguration.PresetCards.Contains(linkedCardId) && cardAsset.CardData.Exclusivity == ExclusivityType.None) {
            recyclableCards.Add(linkedCardId);
          }
        }
      }
      var cardSorter = new VersionModificationCardSorter(cardDictionary);
      foreach (KeyValuePair<VersionId, HashSet<TradingCardId>> modificationPerVersion in modifiedCardsPerVersion)
      {
        var modifications = new VersionModifications(modificationPerVersion.Key);
        modifications.AddCards(modificationPerVersion.Value, recyclableCardsPerVersion[modificationPerVersion.Key], cardSorter);
        m_modifications[modificationPerVersion.Key] = modifications;
      }
    }
  }
}
