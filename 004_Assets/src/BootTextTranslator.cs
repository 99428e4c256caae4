using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// TextTranslator for the texts shown before the main language is loaded (boot language).
/// </summary>
[RequireComponent(typeof(Text))]
public class BootTextTranslator : MonoBehaviour
{
    [SerializeField]
    private i18nBootKey m_key;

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
