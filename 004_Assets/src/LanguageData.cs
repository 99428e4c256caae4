using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The texts of one language (the boot texts in Resources, the game texts in the language
/// bundle), as parallel key and text lists. Initialize builds the lookup.
/// </summary>
public class LanguageData : ScriptableObject
{
    public string code;
    [SerializeField] protected string m_cultureName;
    [SerializeField] protected List<string> m_keys = new List<string>();
    [SerializeField] protected List<string> m_texts = new List<string>();

    private Dictionary<string, string> m_lookup;
    private CultureInfo m_culture;

    public CultureInfo culture
    {
        get
        {
            if (m_culture == null)
            {
                m_culture = string.IsNullOrEmpty(m_cultureName) ? CultureInfo.InvariantCulture : new CultureInfo(m_cultureName);
            }
            return m_culture;
        }
    }

    public void Initialize()
    {
        m_lookup = new Dictionary<string, string>(m_keys.Count);
        for (int i = 0; i < m_keys.Count && i < m_texts.Count; i++)
        {
            m_lookup[m_keys[i]] = m_texts[i];
        }
    }

    /// <summary>
    /// The text of the key; a key with no text gives the key itself between brackets.
    /// </summary>
    public string GetText(string key)
    {
        if (m_lookup == null)
        {
            Initialize();
        }
        string text;
        return m_lookup.TryGetValue(key, out text) ? text : "[" + key + "]";
    }
}
