using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Enum-keyed table Unity can serialize as two parallel arrays; lookups go through a dictionary
/// built on first use with TComparer (so enum keys are not boxed).
/// </summary>
[Serializable]
public class SerializableEnumDictionary<TEnum, TComparer, TValue>
    where TEnum : struct
    where TComparer : IEqualityComparer<TEnum>, new()
{
    [SerializeField]
    protected TEnum[] m_keys = new TEnum[0];

    [SerializeField]
    protected TValue[] m_values = new TValue[0];

    private Dictionary<TEnum, TValue> m_dictionary;

    /// <summary>
    /// A key with no entry gives default(TValue) (null for reference types).
    /// </summary>
    public TValue Get(TEnum key)
    {
        if (m_dictionary == null)
        {
            m_dictionary = new Dictionary<TEnum, TValue>(new TComparer());
            for (int i = 0, l = Math.Min(m_keys.Length, m_values.Length); i < l; i++)
            {
                m_dictionary[m_keys[i]] = m_values[i];
            }
        }
        TValue value;
        m_dictionary.TryGetValue(key, out value);
        return value;
    }
}

/// <summary>
/// The same table for values that are references (assets).
/// </summary>
[Serializable]
public class SerializableEnumDictionaryClass<TEnum, TComparer, TValue> : SerializableEnumDictionary<TEnum, TComparer, TValue>
    where TEnum : struct
    where TComparer : IEqualityComparer<TEnum>, new()
    where TValue : class
{
}
