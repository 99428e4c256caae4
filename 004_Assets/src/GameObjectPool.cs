/*
 * Applies the same free/busy pooling to plain GameObjects cloned from one prefab. getFreeItem
 * reuses the first free object or instantiates a new one. releaseItem returns an object to the
 * free list, deactivates it and parents it under a holder object named at construction. destroy
 * removes the holder, which in Unity also destroys the objects parented under it.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameObjectPool
{
    protected readonly List<GameObject> m_freeList = new List<GameObject>(); // Pool
    protected readonly List<GameObject> m_busyList = new List<GameObject>();

    public List<GameObject> BusyList
    {
        get { return m_busyList; }
    }

    protected GameObject m_poolGameObject;
    protected GameObject m_prefab;

    public GameObjectPool(string name, GameObject prefabToInstanciate)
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
    /// reused is false when a new clone was instantiated; a reused object is handed back still
    /// inactive.
    /// </summary>
    public GameObject getFreeItem(out bool reused)
    {
        reused = true;

        if (m_freeList.Count > 0)
        {
            GameObject freeElement = m_freeList[0];
            m_freeList.Remove(freeElement);

            m_busyList.Add(freeElement);
            return freeElement;
        }

        reused = false;
        GameObject newItem = GameObject.Instantiate(m_prefab);
        m_busyList.Add(newItem);
        return newItem;
    }

    public void releaseAllItem()
    {
        // Walks backwards since each releaseItem call removes the current entry from m_busyList.
        for(int i = m_busyList.Count-1; i >= 0 ; i--)
        {
            releaseItem(m_busyList[i]);
        }
    }

    public void releaseItem(GameObject releasedItem)
    {
        // Releasing an object that is not currently busy, including a second release of the same
        // one, only logs an error.
        if (!m_busyList.Contains(releasedItem))
        {
            Debug.LogError("[MonoBehaviourPool] cannot release " + releasedItem.name + " because it is not in busy list");
            return;
        }

        m_busyList.Remove(releasedItem);
        m_freeList.Add(releasedItem);

        releasedItem.gameObject.SetActive(false);

        // Null after destroy, in which case released objects keep their current parent.
        if (m_poolGameObject != null)
        {
            releasedItem.transform.SetParent(m_poolGameObject.transform, false);
        }
    }
}
