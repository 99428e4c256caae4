/*
 * A generic pool of Component instances cloned from one prefab. getFreeItem takes the first free
 * item or instantiates the prefab. releaseItem moves an item back to the free list, deactivates
 * its GameObject and parents it under a holder object created with the pool's name. getFreeItem is
 * virtual so subclasses can run their own step before an item is handed out.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class ComponentPool<T> where T : Component
{
    protected readonly List<T> m_freeList = new List<T>(); // Pool
    protected readonly List<T> m_busyList = new List<T>();

    public List<T> BusyList
    {
        get { return m_busyList; }
    }

    protected GameObject m_poolGameObject;
    protected T m_prefab;

    public ComponentPool(string name, T prefabToInstanciate)
    {
        m_prefab = prefabToInstanciate;
        m_poolGameObject = new GameObject(name);
    }
    public void destroy()
    {
        GameObject.Destroy(m_poolGameObject.gameObject);
        m_poolGameObject = null;
    }

    /// <summary>
    /// reused is true when the item came from the free list, in which case it is returned still
    /// inactive.
    /// </summary>
    public virtual T getFreeItem(out bool reused)
    {
        reused = true;
        
        if (m_freeList.Count > 0)
        {
            T freeElement = m_freeList[0];
            m_freeList.Remove(freeElement);

            m_busyList.Add(freeElement);
            return freeElement;
        }

        reused = false;
        T newItem = GameObject.Instantiate(m_prefab);
        m_busyList.Add(newItem);
        return newItem;
    }

    public void releaseAllItem()
    {
        // Iterates backwards because releaseItem removes from m_busyList during the loop.
        for (int i = m_busyList.Count - 1; i >= 0; i--)
        {
            releaseItem(m_busyList[i]);
        }
    }

    public void releaseItem(T releasedItem)
    {
        // Remove returns false for an item this pool never handed out or has already released, so
        // a double release is logged and ignored.
        if (!m_busyList.Remove(releasedItem))
        {
            Debug.LogError("[ComponentPool] cannot release " + releasedItem.name + " because it is not in busy list");
            return;
        }

        m_freeList.Add(releasedItem);
        releasedItem.gameObject.SetActive(false);

        if (m_poolGameObject != null)
        {
            releasedItem.transform.SetParent(m_poolGameObject.transform, false);
        }
    }
}
