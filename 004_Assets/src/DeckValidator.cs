/*
 * Checks decks and candidate cards against the limits in OmgMain.DeckConfiguration. A deck is
 * valid only with exactly MaxCardPerDeck cards, and too few and too many are reported separately.
 */
using System.Linq;
using Pelnerix.OMG;
using com.pelnerix.omg.data;
using UnityEngine;


public class DeckValidator
{
    public enum DeckValidity
    {
        Valid,
        NotEnoughcards,
        ToMuchCards
    }

    public enum CardValidity
    {
        Valid,
        MaxTradingCardCountReached,
        MaxEvolutiveCardCountReached,
        MaxSpecificEvolutiveCardCountReached,
        DeckFull,
        CardUnknown,
        InvalidGod,
    }

    public static DeckValidity IsDeckValid(Deck deck)
    {
        if (deck.CardGuids.Count() < OmgMain.DeckConfiguration.MaxCardPerDeck) return DeckValidity.NotEnoughcards;
        if (deck.CardGuids.Count() > OmgMain.DeckConfiguration.MaxCardPerDeck) return DeckValidity.ToMuchCards;

        return DeckValidity.Valid;
    }

    /// <summary>
    /// Checks run in a fixed order and the first failure is returned: unknown card, wrong god,
    /// total evolutive limit, limit for this evolutive card, copies allowed for the card's rarity,
    /// then deck size. For example, a full deck that already holds the maximum copies of the card
    /// gives MaxTradingCardCountReached, not DeckFull.
    /// </summary>
    public static CardValidity CanAddCard(TradingCardId cardId, Deck deck)
    {
        var tradingCard = GameSingleton.Instance.GetTradingCard(cardId);
        if (null == tradingCard)
        {
            return CardValidity.CardUnknown;
        }

        // Cards whose god is God.None may go in any deck.
        if (tradingCard.CardData.GodType != God.None && tradingCard.CardData.GodType != deck.God)
        {
            return CardValidity.InvalidGod;
        }

        // Only cards linked to an evolutive card face the two evolutive limits.
        var evolutiveCard = GameSingleton.Instance.GetEvolutiveCardByTradingCard(cardId);
        if (null != evolutiveCard)
        {
            if (deck.getEvolutiveCardsCount() >= OmgMain.DeckConfiguration.MaxEvolutiveCardsPerDeck)
            {
                return CardValidity.MaxEvolutiveCardCountReached;
            }

            var evolutiveCardCount = deck.GetEvolutiveCardsCount(evolutiveCard.Id);
            if (evolutiveCardCount >= OmgMain.DeckConfiguration.MaxEvolutiveCardVersionsPerDeck)
            {
                return CardValidity.MaxSpecificEvolutiveCardCountReached;
            }
        }

        var nbCardsInDeck = deck.GetCardOccurenceNumber(cardId);
        if (nbCardsInDeck >= OmgMain.DeckConfiguration.GetMaxPerDeck(tradingCard.CardData.Rarity))
        {
            return CardValidity.MaxTradingCardCountReached;
        }

        var deckSize = deck.CardGuids.Count();
        if (deckSize >= OmgMain.DeckConfiguration.MaxCardPerDeck)
        {
            return CardValidity.DeckFull;
        }

        return CardValidity.Valid;
    }
}
