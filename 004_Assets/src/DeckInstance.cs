using System.Collections.Generic;
using com.pelnerix.omg.data;

/// <summary>
/// The cards of a fighter's deck known to this client during a fight, by card instance id. The
/// local deck starts empty and learns its cards as they are dealt.
/// </summary>
public class DeckInstance
{
    private readonly Dictionary<CardInstanceId, ICardInstance> m_cards = new Dictionary<CardInstanceId, ICardInstance>();

    public static DeckInstance Empty
    {
        get { return new DeckInstance(); }
    }

    /// <summary>
    /// A deck of known trading cards, numbered from instance id 1 in list order.
    /// </summary>
    public static DeckInstance Create(IEnumerable<TradingCardId> tradingCardIds)
    {
        DeckInstance deck = new DeckInstance();
        int id = 1;
        foreach (TradingCardId tradingCardId in tradingCardIds)
        {
            deck.AddCard(new CardInstance(new CardInstanceId(id++), GameSingleton.Instance.GetTradingCard(tradingCardId)));
        }
        return deck;
    }

    /// <summary>
    /// A card seen again under the same instance id replaces the one known before.
    /// </summary>
    public void AddCard(ICardInstance card)
    {
        m_cards[card.Id] = card;
    }

    /// <summary>
    /// Null for a card this deck does not know.
    /// </summary>
    public ICardInstance GetCard(CardInstanceId id)
    {
        ICardInstance card;
        m_cards.TryGetValue(id, out card);
        return card;
    }

    public int Count()
    {
        return m_cards.Count;
    }
}
