/*
 * A pool of Unity Objects with no scene handling. Items come from the CreateItem delegate and are
 * only moved between the free and busy lists, never deactivated or reparented.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectPool<T> where T : Object
{
    /// <summary>
    /// The default returns null, so until it is replaced GetFreeItem on an empty free list returns
    /// null and tracks nothing.
    /// </summary>
    public System.Func<T> CreateItem = () => null;

    protected readonly List<T> m_freeList = new List<T>();
    protected readonly List<T> m_busyList = new List<T>();

    public List<T> BusyList
    {
        get { return m_busyList; }
    }

    public List<T> FreeList
    {
        get { return m_freeList; }
    }

    public T GetFreeItem(out bool reused)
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

        T newElement = CreateItem();
        // A null from the factory is still returned to the caller but is not added to the busy
        // list.
        if (newElement != null)
        {
            m_busyList.Add(newElement);
        }
        return newElement;
    }

    public void ReleaseAllItem()
    {
        for(int i = m_busyList.Count -1; i >= 0; i--)
        {
            ReleaseItem(m_busyList[i]);
        }
    }

    /// <summary>
    /// Releasing an item that is not busy is silently ignored.
    /// </summary>
    public void ReleaseItem(T releasedItem)
    {
        if (m_busyList.Remove(releasedItem))
        {
            m_freeList.Add(releasedItem);
        }
    }
}
