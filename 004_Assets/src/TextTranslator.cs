using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Puts the text of its key, in the current language, on the Text beside it; refreshed when the
/// language changes.
/// </summary>
[RequireComponent(typeof(Text))]
public class TextTranslator : MonoBehaviour
{
    [SerializeField]
    private i18nTextKey m_key;

    [SerializeField]
    private bool m_upperCase;

    private void Start()
    {
        Refresh();
    }

    public void Refresh()
    {
        string text = GameSingleton.GetText(m_key);
        GetComponent<Text>().text = m_upperCase ? text.ToUpper() : text;
    }
}
