/*
 * Pools MonoBehaviour instances of a single prefab, with separate free and busy lists for each
 * CardType. The card type chooses only the lists; every new item comes from the same prefab. The
 * static init creates the pool GameObject and fills one entry per enum value. getFreeItem and
 * releaseItem then move items between the lists of one type.
 */
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public class MonobehaviourPoolByCardType<T> where T : MonoBehaviour
{
    /// <summary>
    /// Holds the free items per type; m_busy holds the items handed out.
    /// </summary>
    protected Dictionary<CardType, List<T>> m_pool;
    protected Dictionary<CardType, List<T>> m_busy;
    protected GameObject m_poolGameObject;
    protected T m_prefab;

    /// <summary>
    /// Exposes the live busy dictionary, not a copy.
    /// </summary>
    public Dictionary<CardType, List<T>> BusyPool
    {
        get { return m_busy; }
    }

    public static MonobehaviourPoolByCardType<T> init(string name, T prefabToInstanciate)
    {
        MonobehaviourPoolByCardType<T> pool = new MonobehaviourPoolByCardType<T>();
        pool.m_prefab = prefabToInstanciate;
        pool.m_poolGameObject = new GameObject(name);
        pool.init();
        return pool;
    }

    public void destroy()
    {
        UnityEngine.Object.Destroy(m_poolGameObject.gameObject);
        m_poolGameObject = null;
    }

    private void init()
    {
        CardType[] cardTypes = Enums.GetValues<CardType>().ToArray();
        m_pool = new Dictionary<CardType, List<T>>(cardTypes.Length);
        m_busy = new Dictionary<CardType, List<T>>(cardTypes.Length);
        foreach (CardType cardType in cardTypes)
        {
            m_pool.Add(cardType, new List<T>());
            m_busy.Add(cardType, new List<T>());
        }
    }

    /// <summary>
    /// Takes the first free item of the type or instantiates the prefab; reused is false for a new
    /// item, which is not parented under the pool object until released.
    /// </summary>
    public T getFreeItem(CardType cardType, out bool reused)
    {
        reused = true;
        List<T> freeList = m_pool[cardType];
        List<T> busyList = m_busy[cardType];
        if (freeList.Count > 0)
        {
            T item = freeList[0];
            freeList.Remove(item);
            busyList.Add(item);
            return item;
        }

        reused = false;
        T newItem = UnityEngine.Object.Instantiate<T>(m_prefab);
        busyList.Add(newItem);
        return newItem;
    }

    public void releaseAllItem()
    {
        // Works on a copy because releaseItem removes from the busy lists, and changing a list
        // while a foreach enumerates it throws.
        Dictionary<CardType, List<T>> busyCopy = m_busy.ToDictionary(pair => pair.Key, pair => pair.Value.ToList());
        foreach (KeyValuePair<CardType, List<T>> pair in busyCopy)
        {
            foreach (T item in pair.Value)
            {
                releaseItem(pair.Key, item);
            }
        }
    }

    public void releaseItem(CardType cardType, T releasedItem)
    {
        // An item that is not busy only logs an error; it is still added to the free list, so it
        // can appear there twice.
        if (!m_busy[cardType].Contains(releasedItem))
        {
            Debug.LogError("[MonobehaviourPoolByCardType] cannot release " + releasedItem.name + " because is not in busy list");
        }
        m_pool[cardType].Add(releasedItem);
        m_busy[cardType].Remove(releasedItem);
        releasedItem.gameObject.SetActive(false);
        if (m_poolGameObject != null)
        {
            releasedItem.transform.SetParent(m_poolGameObject.transform, false);
        }
    }

    /// <summary>
    /// Logs the free item count per type.
    /// </summary>
    private void logPool()
    {
        StringBuilder builder = new StringBuilder();
        foreach (KeyValuePair<CardType, List<T>> pair in m_pool)
        {
            builder.Append(pair.Key).Append(" : ").Append(pair.Value.Count).AppendLine();
        }
        Debug.Log(builder.ToString());
    }
}
