/*
 * Keeps instantiated CardView objects per CardType for reuse. getCardView returns the first free
 * view of a type or instantiates a new one from the prefab factory. releaseCardView marks a view
 * free, deactivates it and parents it back under the pool object. The view list and the busy-flag
 * list of a type are parallel, so index i in one describes index i in the other.
 */
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

[Serializable]
public class CardViewUIPool : MonoBehaviour
{
    protected Dictionary<CardType, List<CardView>> m_pool;
    protected Dictionary<CardType, List<bool>> m_busy;
    protected bool m_lastCardCreated;

    public bool LastCardCreated
    {
        get { return m_lastCardCreated; }
    }

    /// <summary>
    /// Creates the pool on a new GameObject; AddComponent runs Awake at once, so the dictionaries
    /// exist when init returns.
    /// </summary>
    public static CardViewUIPool init()
    {
        GameObject poolObject = new GameObject("CardViewUIPool");
        return poolObject.AddComponent<CardViewUIPool>();
    }

    private void Awake()
    {
        // One empty entry per CardType value, so a lookup by any enum value finds a list.
        CardType[] cardTypes = Enums.GetValues<CardType>().ToArray();
        m_pool = new Dictionary<CardType, List<CardView>>(cardTypes.Length);
        m_busy = new Dictionary<CardType, List<bool>>(cardTypes.Length);
        foreach (CardType cardType in cardTypes)
        {
            m_pool.Add(cardType, new List<CardView>());
            m_busy.Add(cardType, new List<bool>());
        }
    }

    public CardView getCardView(CardType cardType)
    {
        int index = 0;
        List<bool> busyList = m_busy[cardType];
        foreach (CardView cardView in m_pool[cardType])
        {
            if (!busyList[index])
            {
                busyList[index] = true;
                // LastCardCreated reports whether the latest getCardView call instantiated a new
                // view.
                m_lastCardCreated = false;
                return cardView;
            }
            index++;
        }

        // New views are appended as busy and are not parented under the pool object until
        // released.
        CardView newCardView = OmgMain.PrefabFactory.GetCardPrefab(cardType);
        newCardView = Instantiate<CardView>(newCardView);
        m_pool[cardType].Add(newCardView);
        m_busy[cardType].Add(true);
        m_lastCardCreated = true;
        return newCardView;
    }

    /// <summary>
    /// Releases every pooled view, whether it is busy or not.
    /// </summary>
    public void releaseAll()
    {
        foreach (List<CardView> cardViews in m_pool.Values)
        {
            foreach (CardView cardView in cardViews)
            {
                releaseCardView(cardView);
            }
        }
    }

    public void releaseCardView(CardView cardView)
    {
        // The type is read from the view's bound card instance, so a view must carry one before
        // release; a view not in the pool gives index -1, and the indexer throws.
        CardType cardType = cardView.CardInstance.TradingCard.CardType;
        int index = m_pool[cardType].IndexOf(cardView);
        m_busy[cardType][index] = false;
        cardView.gameObject.SetActive(false);
        cardView.transform.SetParent(transform, false);
    }

    private void logPool()
    {
        StringBuilder builder = new StringBuilder();
        foreach (KeyValuePair<CardType, List<CardView>> pair in m_pool)
        {
            builder.Append(pair.Key).Append(" : ").Append(pair.Value.Count).AppendLine();
        }
        Debug.Log(builder.ToString());
    }
}
