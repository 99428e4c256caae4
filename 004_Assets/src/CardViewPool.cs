/*
 * Pools CardView instances per CardType so views are reused rather than instantiated again. Every
 * card type gets a free list and a busy list at construction. getFreeItem moves a view from free
 * to busy or instantiates that type's prefab, and releaseItem moves it back, deactivates it and
 * parents it under a holder GameObject. As long as views go only through these methods, each sits
 * in at most one list for its type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;

public class CardViewPool
{
    /// <summary>
    /// Free views per card type, filled only by releaseItem.
    /// </summary>
    protected Dictionary<CardType, List<CardView>> m_pool;
    /// <summary>
    /// Views handed out and not yet released, per card type.
    /// </summary>
    protected Dictionary<CardType, List<CardView>> m_busy;

    protected GameObject m_poolGameObject;

    public CardViewPool(string name)
    {
        m_poolGameObject = new GameObject(name);
        
        // Creating an entry for every enum value up front lets getFreeItem and releaseItem index
        // the dictionaries directly without a missing-key check.
        var enumTypes = Enums.GetValues<CardType>().ToArray();
        m_pool = new Dictionary<CardType, List<CardView>>(enumTypes.Length);
        m_busy = new Dictionary<CardType, List<CardView>>(enumTypes.Length);

        foreach (var type in enumTypes)
        {
            m_pool.Add(type, new List<CardView>());
            m_busy.Add(type, new List<CardView>());            
        }

    }

    /// <summary>
    /// Returns the live busy dictionary, not a copy, so changing it bypasses the pool's
    /// bookkeeping.
    /// </summary>
    public Dictionary<CardType, List<CardView>> BusyPool
    {
        get { return m_busy; }
    }

    public List<CardView> BusyPoolToList
    {
        get { return m_busy.Values.SelectMany(x => x).ToList(); }
    }

    public void destroy()
    {
        GameObject.Destroy(m_poolGameObject.gameObject);
        m_poolGameObject = null;
    }

    /// <summary>
    /// reused is true when the view came from the free list and false when it was freshly
    /// instantiated; views from the free list come back still inactive, since release deactivated
    /// them.
    /// </summary>
    public CardView getFreeItem(CardType cardType, out bool reused )
    {
        reused = true;
        
        List<CardView> pool = m_pool[cardType];
        List<CardView> busyList = m_busy[cardType];
        
        if (pool.Count > 0)
        {
            var freeElement = pool[0];
            pool.Remove(freeElement);

            busyList.Add(freeElement);
            return freeElement;
        }

        reused = false;
        var newItem = GameObject.Instantiate(OmgMain.PrefabFactory.GetCardPrefab(cardType));
        busyList.Add(newItem);
        return newItem;
    }

    public void releaseAllItem()
    {
        // The busy lists are copied first because releaseItem removes from them, which would break
        // iterating the live lists.
        foreach (var cardViewType in m_busy.ToDictionary(c => c.Key, c => c.Value.ToList()))
        {
           foreach (var cardView in cardViewType.Value)
            {
                releaseItem(cardViewType.Key, cardView);
            }
        }
    }

    public void releaseItem(CardView releasedItem)
    {
        // The type is read from the view's TradingCard, so the card must still report the type the
        // view was obtained with, or the busy check fails and nothing is released.
        releaseItem(releasedItem.TradingCard.CardType, releasedItem);
    }

    private void releaseItem(CardType cardType, CardView releasedItem)
    {
        if (!m_busy[cardType].Contains(releasedItem))
        {
            Debug.LogError("[CardViewPool] cannot release " + releasedItem.name + " because it is not in busy list");
            return;
        }

        m_pool[cardType].Add(releasedItem);
        m_busy[cardType].Remove(releasedItem);

        releasedItem.gameObject.SetActive(false);

        // After destroy the holder is null, so released views then keep their current parent.
        if (m_poolGameObject != null)
        {
            releasedItem.transform.SetParent(m_poolGameObject.transform, false);
        }
    }

    private void logPool()
    {
        System.Text.StringBuilder stb = new System.Text.StringBuilder();
        
        foreach (var pool in m_pool)
        {
            stb.Append(pool.Key)
                .Append(" : ")
                .Append(pool.Value.Count)
                .AppendLine();
        }
        
        Debug.Log(stb.ToString());
    }
}
