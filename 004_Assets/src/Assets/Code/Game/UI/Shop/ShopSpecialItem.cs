/*
 * Fills a special-offer panel from a shop Article: title, description, booster breakdown, price
 * block and an optional countdown. It also relays the purchase click. SetInfo drives all of it. It
 * picks one of two price layouts depending on whether an original price exists, and it shows the
 * timer for only one hard-coded article key. Purchase makes both buttons non-interactable before
 * raising onPurchaseClick, and the panel stays locked until Unlock is called. The button listeners
 * are attached once, in Awake.
 */
using System;
using System.Collections.Generic;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.Haapi.model.shop;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.UI.Shop {
public class ShopSpecialItem : AnimatedMenu
{
    [SerializeField] private Text m_title;
    [SerializeField] private Text m_description;
    
    [SerializeField] private Text m_limitedQuantityText;
    [SerializeField] private Text m_price;
    [SerializeField] private Text m_priceCurrency;
    [SerializeField] private Text m_previousPrice;
    [SerializeField] private Text m_previousPriceCurrency;
    [SerializeField] private Text m_priceWithoutPrevious;
    [SerializeField] private Text m_priceWithoutPreviousCurrency;
    
    [SerializeField] private ShopTimer m_timer;
    
    [SerializeField] private Button m_purchaseButton;
    [SerializeField] private Button m_closeButton;

    [Header("Booster detail")]
    [SerializeField] private Text m_goldBoosterText;
    [SerializeField] private Text m_silverBoosterText;
    [SerializeField] private Text m_bronzeBoosterText;
    [SerializeField] private Text m_boosterDescriptionText;

    /// <summary>
    /// Handlers run while both buttons are non-interactable. Inside this class, only Unlock makes
    /// the buttons interactable again.
    /// </summary>
    public event Action onPurchaseClick;

    protected override void Awake()
    {
        base.Awake();

        m_purchaseButton.onClick.AddListener(Purchase);
        m_closeButton.onClick.AddListener(Close);
    }

    public void SetInfo(Article article)
    {
        // Only an article whose key equals this exact string gets the asterisk on its title, the
        // limited-quantity line and the countdown. Every other article hides the timer and clears
        // the limited-quantity text.
        bool hasTimer = "com.pelnerix.krosmaga.starterpack1".Equals(article.key);

        m_title.text = article.name + (hasTimer ? "*" : string.Empty);
        m_description.text = article.description;

        SetBoosterDetails(article);

        string currency = GetPriceCurrency(article);
        // With an original price, the panel shows the current and previous prices side by side and
        // hides the single-price block. Without one, it shows only the single-price block. Both
        // layouts use the same currency symbol, which is empty when the article has no price.
        if (article.original_price.HasValue)
        {
            m_price.text = GetPriceText(article);
            m_priceCurrency.text = currency;
            m_previousPrice.text = GetOriginalPriceText(article);
            m_previousPriceCurrency.text = currency;
            m_priceWithoutPrevious.transform.parent.gameObject.SetActive(false);
            m_previousPrice.transform.parent.gameObject.SetActive(true);
            m_price.transform.parent.gameObject.SetActive(true);
        }
        else
        {
            m_priceWithoutPrevious.text = GetPriceText(article);
            m_priceWithoutPreviousCurrency.text = currency;
            m_priceWithoutPrevious.transform.parent.gameObject.SetActive(true);
            m_previousPrice.transform.parent.gameObject.SetActive(false);
            m_price.transform.parent.gameObject.SetActive(false);
        }

        // The leading asterisk matches the one appended to the title, so this footnote points back
        // to the starred name.
        m_limitedQuantityText.text = hasTimer
            ? "*" + GameSingleton.GetText(i18nTextKey.SHOP_LIMITED_QUANTITY, 1)
            : string.Empty;

        m_timer.gameObject.SetActive(hasTimer);
        if (hasTimer)
        {
            m_timer.SetInfo(article);
        }
    }

    public void Unlock()
    {
        m_purchaseButton.interactable = true;
        m_closeButton.interactable = true;
    }

    /// <summary>
    /// Tallies booster rewards from the game action of the first reference. Each KrosmagaBooster
    /// action maps its parsed booster id to its quantity, and other action types are skipped. A
    /// repeated booster id keeps only the last quantity, because the dictionary entry is
    /// overwritten. article.references must not be empty, and each booster_guid must parse as a
    /// uint, or this throws.
    /// </summary>
    private void SetBoosterDetails(Article article)
    {
        var boostersCount = new Dictionary<BoosterId, int>();
        var actions = article.references[0].reference_gameaction.definition.actions;

        var lenght = actions.Count;
        for (var i = 0; i < lenght; i++)
        {
            GameActionAction action = actions[i];
            if (action.type == GameActionType.KrosmagaBooster)
            {
                boostersCount[new BoosterId(uint.Parse(action.booster_guid))] = action.quantity;
            }
        }

        // The per-id tally is turned into gold, silver and bronze counts plus total boosters and
        // total cards, which feed every text below.
        var boosterCount = BoostersHelper.GetBoosterCount(boostersCount);

        m_goldBoosterText.text = GameSingleton.GetText(i18nTextKey.SHOP_BOOSTER_DETAILS_GOLD_BOOSTER, boosterCount.Gold);
        m_silverBoosterText.text = GameSingleton.GetText(i18nTextKey.SHOP_BOOSTER_DETAILS_SILVER_BOOSTER, boosterCount.Silver);
        m_bronzeBoosterText.text = GameSingleton.GetText(i18nTextKey.SHOP_BOOSTER_DETAILS_BRONZE_BOOSTER, boosterCount.Bronze);

        // The arguments are positional: total boosters, the three tier counts, total cards, then
        // the three tier counts again. This order must match the placeholders of the localized
        // string.
        m_boosterDescriptionText.text = GameSingleton.GetText(i18nTextKey.SHOP_BOOSTER_DETAILS_FULL, boosterCount.TotalBoosters, boosterCount.Gold, boosterCount.Silver,
                                                              boosterCount.Bronze, boosterCount.TotalCards, boosterCount.Gold, boosterCount.Silver, boosterCount.Bronze);
    }

    /// <summary>
    /// Returns an empty symbol when there is no price, so the "-" from GetPriceText appears without
    /// a currency.
    /// </summary>
    private string GetPriceCurrency(Article article)
    {
        if (!article.price.HasValue)
        {
            return string.Empty;
        }

        return article.currency.GetSymbolCharacter();
    }

    private static string GetPriceText(Article article)
    {
        if (!article.price.HasValue)
        {
            return "-";
        }

        // Always shows two decimals, so 4.5 becomes "4.50". The current culture is used, so the
        // decimal separator can differ between players.
        return article.price.Value.ToString("0.00");
    }

    private static string GetOriginalPriceText(Article article)
    {
        if (!article.original_price.HasValue)
        {
            return "-";
        }

        return article.original_price.Value.ToString("0.00");

    }

    /// <summary>
    /// Both buttons are locked before subscribers are notified, so no second purchase click or
    /// close can happen while the purchase is handled.
    /// </summary>
    private void Purchase()
    {
        m_purchaseButton.interactable = false;
        m_closeButton.interactable = false;

        onPurchaseClick.SafeInvoke();
    }
}
}
