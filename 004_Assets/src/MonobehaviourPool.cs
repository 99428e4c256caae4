/*
 * Pools MonoBehaviour instances of one prefab, tracking items in a free list and a busy list.
 * getFreeItem moves the first free item to busy or instantiates a new one. releaseItem deactivates
 * an item and moves it back to free under the pool's GameObject.
 */
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;
using System;
using System.Collections.Generic;
using UnityEngine;

public class MonobehaviourPool<T> where T : MonoBehaviour
{
    protected GameObject m_poolGameObject;
    protected T m_prefab;
    protected readonly List<T> m_freeList = new List<T>();
    protected readonly List<T> m_busyList = new List<T>();

    public List<T> BusyList
    {
        get { return m_busyList; }
    }

    public static MonobehaviourPool<T> init(string name, T prefabToInstanciate)
    {
        return new MonobehaviourPool<T>()
        {
            m_prefab = prefabToInstanciate,
            m_poolGameObject = new GameObject(name)
        };
    }

    public void destroy()
    {
        UnityEngine.Object.Destroy(m_poolGameObject.gameObject);
        m_poolGameObject = null;
    }

    /// <summary>
    /// reused tells the caller whether the item came from the free list or is a fresh, unparented
    /// instance that may need setup.
    /// </summary>
    public T getFreeItem(out bool reused)
    {
        reused = true;
        if (m_freeList.Count > 0)
        {
            T item = m_freeList[0];
            m_freeList.Remove(item);
            m_busyList.Add(item);
            return item;
        }

        reused = false;
        T newItem = UnityEngine.Object.Instantiate<T>(m_prefab);
        m_busyList.Add(newItem);
        return newItem;
    }

    public void releaseAllItem()
    {
        // Iterates backwards because releaseItem removes from m_busyList.
        for (int i = m_busyList.Count - 1; i >= 0; i--)
        {
            releaseItem(m_busyList[i]);
        }
    }

    public void releaseItem(T releasedItem)
    {
        // Remove does nothing for an item not in the busy list, but the item is still added to the
        // free list, so releasing it twice lists it twice.
        m_busyList.Remove(releasedItem);
        m_freeList.Add(releasedItem);
        releasedItem.gameObject.SetActive(false);
        // After destroy the pool object is null, and released items stay where they are.
        if (m_poolGameObject != null)
        {
            releasedItem.transform.SetParent(m_poolGameObject.transform, false);
        }
    }
}
