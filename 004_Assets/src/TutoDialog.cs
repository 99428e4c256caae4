/*
 * Serializable tutorial dialog data. A dialog holds a context, a delay, a blocking flag and an
 * ordered list of sentences. Each sentence has an id, side, audio, delay and duration. A sentence
 * keeps its Guid in a string field so Unity can serialize it, converting on each serialize and
 * deserialize callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class TutoSentence : ISerializationCallbackReceiver
{
    [SerializeField] [NonEditable] private string m_guidString;

    /// <summary>
    /// Not serialized itself; it is rebuilt from m_guidString after deserialization.
    /// </summary>
    private Guid m_id = Guid.NewGuid();
    [SerializeField] private FightSide m_side;
    [SerializeField] protected FMODAsset m_audio;
    [SerializeField] private float m_delay;
    [SerializeField] private float m_duration = 20.0f;

    /// <summary>
    /// The private setter keeps m_guidString in step with the Guid.
    /// </summary>
    public Guid Id { get { return m_id; } private set { m_id = value; m_guidString = m_id.ToString(); } }
    public FightSide Side { get { return m_side; } set { m_side = value; } }
    public FMODAsset Audio { get { return m_audio; } set { m_audio = value; } }
    /// <summary>
    /// Key built from the id, so regenerating the id changes the key.
    /// </summary>
    public string TradKey { get { return "TUTO_DIALOG_" + Id.ToString(); } }
    public float Duration { get { return m_duration; } set { m_duration = value; } }
    public float Delay { get { return m_delay; } set { m_delay = value; } }

    public void OnAfterDeserialize()
    {
        // The Guid string constructor throws if m_guidString is null or not a valid Guid.
        m_id = new Guid(m_guidString);
    }

    public void OnBeforeSerialize()
    {
        m_guidString = m_id.ToString();
    }

    /// <summary>
    /// Assigns a fresh Guid through the setter so the string field updates too.
    /// </summary>
    public void CloneGuid()
    {
        Id = Guid.NewGuid();
    }
}

[Serializable]
public class TutoDialog
{
    [SerializeField] private string m_context;
    [SerializeField] private float m_delay;
    [SerializeField] private List<TutoSentence> m_sentences = new List<TutoSentence>();
    [SerializeField] protected bool m_blocking = true;

    public string Context { get { return m_context; } set { m_context = value; } }
    public List<TutoSentence> sentences { get { return m_sentences; } set { m_sentences = value; } }
    public bool Blocking { get { return m_blocking; } set { m_blocking = value; } }
    public float Delay { get { return m_delay; } set { m_delay = value; } }

    /// <summary>
    /// Gives every sentence a new id, so a copied dialog's sentence keys differ from the source's.
    /// </summary>
    public void CloneGuid()
    {
        foreach (TutoSentence sentence in m_sentences)
            sentence.CloneGuid();
    }
}
