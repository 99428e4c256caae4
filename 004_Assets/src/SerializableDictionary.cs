using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A dictionary Unity can serialize: the pairs are kept in two parallel lists on save and put back
/// into the dictionary on load. Subclass it with concrete types, since Unity serializes no generic
/// class directly.
/// </summary>
[Serializable]
public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, ISerializationCallbackReceiver
{
    [SerializeField]
    private List<TKey> m_keys = new List<TKey>();

    [SerializeField]
    private List<TValue> m_values = new List<TValue>();

    public void OnBeforeSerialize()
    {
        m_keys.Clear();
        m_values.Clear();
        foreach (KeyValuePair<TKey, TValue> pair in this)
        {
            m_keys.Add(pair.Key);
            m_values.Add(pair.Value);
        }
    }

    public void OnAfterDeserialize()
    {
        Clear();
        for (int i = 0, l = Math.Min(m_keys.Count, m_values.Count); i < l; i++)
        {
            this[m_keys[i]] = m_values[i];
        }
    }
}
