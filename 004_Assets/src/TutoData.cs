/*
 * Tutorial asset holding a list of dialogs and a lookup of them by Context. Its id survives Unity
 * serialization by being stored as a string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TutoData : ScriptableObject, ISerializationCallbackReceiver
{
    [SerializeField]
    [NonEditable]
    private string m_guidString;
    Dictionary<string, TutoDialog> m_dialogsDictionnary;

    [SerializeField]
    private List<TutoDialog> m_dialogs = new List<TutoDialog>();

    /// <summary>
    /// A new instance gets a fresh id here; for a loaded asset, OnAfterDeserialize replaces it with
    /// the stored one.
    /// </summary>
    private Guid m_id = Guid.NewGuid();

    public Guid Id
    {
        get
        {
            return m_id;
        }
        private set
        {
            m_id = value;
            m_guidString = m_id.ToString();
        }
    }

    public List<TutoDialog> Dialogs
    {
        get
        {
            return m_dialogs;
        }

        set
        {
            m_dialogs = value;
        }
    }

    public Dictionary<string, TutoDialog> DialogsDictionary
    {
        get
        {
            // The lookup is rebuilt only when it is missing or its count no longer matches the
            // list. ToDictionary throws if two dialogs share a Context.
            if (m_dialogsDictionnary == null || m_dialogsDictionnary.Count != m_dialogs.Count)
            {
                m_dialogsDictionnary = m_dialogs.ToDictionary(c => c.Context, c => c);
            }
            return m_dialogsDictionnary;
        }
    }

    public void OnAfterDeserialize()
    {
        // new Guid throws if the stored string is not a valid GUID.
        m_id = new Guid(m_guidString);
    }

    public void OnBeforeSerialize()
    {
        m_guidString = m_id.ToString();
    }

    /// <summary>
    /// Gives this asset and each of its dialogs new ids; the private setter also refreshes the
    /// serialized string.
    /// </summary>
    public void CloneGuid()
    {
        Id = Guid.NewGuid();
        foreach (TutoDialog d in m_dialogs)
        {
            d.CloneGuid();
        }
    }
}
