/*
 * Base Unity asset for a card model. It holds the script sequence run when the card is played and
 * an optional pair of counter scripts. The counter properties return null when no counter block is
 * assigned, so callers do not need to check the nested object themselves.
 */
using System;
using com.pelnerix.omg.data;
using UnityEngine;

public class CardModelDefinition : ScriptableObject
{
    [SerializeField]
    private ScriptSequence m_cardPlayScript = null;

    [SerializeField]
    private CounterModelDefinition m_counterScripts = null;
    public ScriptSequence CardPlayScript => m_cardPlayScript;
    public ScriptSequence CounterChangedScript => (m_counterScripts != null) ? m_counterScripts.CounterChangedScript : null;
    public ScriptSequence CounterTerminatedScript => (m_counterScripts != null) ? m_counterScripts.CounterTerminatedScript : null;
    
    /// <summary>
    /// Serialized inline inside the card model asset; it is private, so it is reached only through
    /// the wrapping properties.
    /// </summary>
    [Serializable]
    private class CounterModelDefinition
    {
        [SerializeField]
        private ScriptSequence m_counterChangedScript = null;
        
        [SerializeField]
        private ScriptSequence m_counterTerminatedScript = null;
        public ScriptSequence CounterChangedScript => m_counterChangedScript;
        public ScriptSequence CounterTerminatedScript => m_counterTerminatedScript;
    }
}
