/*
 * Writes a localized quantity label into the description text, with the wheel token item name in
 * front when longDescription is true. The quantity is formatted with the invariant culture.
 * Without an assigned description Text it does nothing.
 */
using System.Globalization;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

public class WheelTokenSubArticle : MonoBehaviour
{
    [Header("Elements")]
    [SerializeField]
    protected Text m_description;

    public void Init(int quantity, bool longDescription)
    {
        if (!m_description)
        {
            return;
        }

        string quantityString = GameSingleton.GetText(i18nTextKey.QUANTITY, quantity.ToString(CultureInfo.InvariantCulture));

        if (!longDescription)
        {
            m_description.text = quantityString;
        }
        else
        {
            m_description.text = GameSingleton.GetText(i18nTextKey.WHEEL_TOKEN_ITEM) + " " + quantityString;
        }
    }
}
