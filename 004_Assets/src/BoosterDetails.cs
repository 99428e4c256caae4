/*
 * Fills a shop panel with the boosters an article holds. SetInfo writes the localized title only
 * when a title Text is assigned, then one "quantity x name" line per dictionary entry into the
 * content Text. BoosterName resolves each name from the booster asset's type, falling back to the
 * asset's name or the id's number.
 */
using System.Collections.Generic;
using System.Text;
using com.pelnerix.omg.data;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The list of boosters a shop article contains, one line per booster kind with its quantity.
/// </summary>
public class BoosterDetails : MonoBehaviour
{
    [SerializeField]
    private Text m_title;

    [SerializeField]
    private Text m_content;

    public void SetInfo(Dictionary<BoosterId, int> boosters)
    {
        if (m_title != null)
        {
            m_title.text = GameSingleton.GetText(i18nTextKey.SHOP_BOOSTER_DETAILS_TITLE);
        }
        StringBuilder content = new StringBuilder();
        foreach (KeyValuePair<BoosterId, int> booster in boosters)
        {
            // The separator goes before every line but the first, so there is no trailing newline
            // and an empty dictionary leaves the content empty.
            if (content.Length > 0)
            {
                content.Append('\n');
            }
            content.Append(booster.Value).Append(" x ").Append(BoosterName(booster.Key));
        }
        m_content.text = content.ToString();
    }

    private static string BoosterName(BoosterId id)
    {
        BoosterAsset asset = GameSingleton.Instance.GetBooster(id);
        // An id with no asset still gets a line, labelled with its raw number.
        if (asset == null)
        {
            return id.Value.ToString();
        }
        switch (asset.Type)
        {
            case BoosterAsset.BoosterType.GOLD:
                return GameSingleton.GetText(i18nTextKey.SHOP_BOOSTER_DETAILS_GOLD_BOOSTER);
            case BoosterAsset.BoosterType.SILVER:
                return GameSingleton.GetText(i18nTextKey.SHOP_BOOSTER_DETAILS_SILVER_BOOSTER);
            case BoosterAsset.BoosterType.BRONZE:
                return GameSingleton.GetText(i18nTextKey.SHOP_BOOSTER_DETAILS_BRONZE_BOOSTER);
            default:
                return asset.name;
        }
    }
}
