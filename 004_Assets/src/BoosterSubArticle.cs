using System.Globalization;
using com.pelnerix.omg.data;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The booster part of a shop article: the booster animation and its quantity, short ("x3") or
/// long (with the booster count label).
/// </summary>
public class BoosterSubArticle : MonoBehaviour
{
    [Header("Elements")]
    [SerializeField]
    protected Text m_description;

    private BoosterId m_boosterId;

    public BoosterId BoosterId
    {
        get { return m_boosterId; }
    }

    public void Init(BoosterId boosterId, bool longDescription, int quantity)
    {
        m_boosterId = boosterId;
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
            m_description.text = GameSingleton.GetText(i18nTextKey.UI_MAIN_BOOSTERS) + " " + quantityString;
        }
    }

    /// <summary>
    /// Draws the booster animation's renderers at the given order (when shown over another canvas).
    /// </summary>
    public void OverrideAnimSortingOrder(int sortingOrder)
    {
        foreach (Renderer r in GetComponentsInChildren<Renderer>(true))
        {
            r.sortingOrder = sortingOrder;
        }
    }
}
