using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The languages the client offers (Resources "i18n/SupportedLanguageList").
/// </summary>
public class SupportedLanguageList : ScriptableObject
{
    [Serializable]
    public class Entry
    {
        public string code;
        public string name;
        public Sprite flag;
        /// <summary>Culture used to format numbers and dates ("fr-FR").</summary>
        public string culture;
    }

    public Entry[] data = new Entry[0];

    public bool IsSupported(string code)
    {
        return Find(code) != null;
    }

    /// <summary>
    /// The culture of the language, the invariant culture when it has none.
    /// </summary>
    public IFormatProvider GetFormatter(string code)
    {
        Entry entry = Find(code);
        return entry == null || string.IsNullOrEmpty(entry.culture) ? CultureInfo.InvariantCulture : new CultureInfo(entry.culture);
    }

    private Entry Find(string code)
    {
        return Array.Find(data, e => string.Equals(e.code, code, StringComparison.OrdinalIgnoreCase));
    }
}
