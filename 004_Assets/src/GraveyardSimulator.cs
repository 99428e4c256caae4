/*
 * Test scene driver for the graveyard UI. It installs a fake connected connection in Awake, waits
 * for the game singleton, then opens the UI with the first m_nbCards displayable cards. Inspector
 * buttons add or remove random cards in both the local list and the UI.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Spin.Connector.Network;
using UnityEngine;
using Random = UnityEngine.Random;


public class GraveyardSimulator : MonoBehaviour
{
    [SerializeField]
    private GraveyardUI m_graveyardUI;

    [SerializeField]
    private int m_nbCards;

    [SerializeField]
    [InspectorButton("AddCard")]
    private bool m_addCard;


    [SerializeField]
    [InspectorButton("RemoveCard")]
    private bool m_removeCard;

    private readonly FakeConnection m_connection = new FakeConnection
    {
        ConnectionState = ConnectionStatus.Connected
    };

    private List<ICardInstance> m_cards;
    /// <summary>
    /// Next instance id; it starts at 0 and goes up for each card created, so ids do not repeat
    /// within a session.
    /// </summary>
    private int m_uniqueCardId;

    private void Awake()
    {
        OmgMain.Connection = m_connection;
    }

    private IEnumerator Start()
    {
        while (!GameSingleton.IsInitialized)
        {
            yield return null;
        }

        m_cards = GameSingleton.Instance.AllDisplayableTradingCards.Take(m_nbCards)
            .Select(c => (ICardInstance) new CardInstance((CardInstanceId) m_uniqueCardId++, c)).ToList();
        m_graveyardUI.setInfo(m_cards, FightSide.Allied);
        m_graveyardUI.Open();
    }

    private void AddCard()
    {
        // Picks an index from m_nbCards up to the end of the list, with the upper bound exclusive,
        // so added cards come from outside the initial set.
        var card = new CardInstance((CardInstanceId) m_uniqueCardId++,
            GameSingleton.Instance.AllDisplayableTradingCards.ElementAt(
                Random.Range(m_nbCards, GameSingleton.Instance.AllDisplayableTradingCards.Count())));
        m_cards.Add(card);
        m_graveyardUI.addCard(card);
    }

    private void RemoveCard()
    {
        // Removes a random card from the UI by id and then from the local list, which keeps the
        // two in step.
        var toRemove = m_cards[Random.Range(0, m_cards.Count)];
        m_graveyardUI.removeCard(toRemove.Id);
        m_cards.Remove(toRemove);
    }
}
