using System;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Core.Steam;
using Assets.Code.Game.UI.Shop.OneClick;
using Pelnerix.Framework.i18n;
using UnityEngine;

/// <summary>
/// Base of the shop screens that sell web shop articles (real money) besides kama entries. An
/// article is paid through the store where it is set up (IAPManager: GameSingleton sets it up on
/// mobile platforms), else through Steam when it runs (SteamShop), else by the web shop's one-click
/// payment, which needs a saved card: none is known to the client (HaapiShopManager
/// .DefaultOneClickToken), so the panel sending the player to the article's web shop page shows.
/// A guest account must validate its account first: BuyArticle then only raises
/// onValidateGuestRequest. The screen is blocked from the purchase request until its end.
/// </summary>
public abstract class AbstractShopUI : AnimatedMenu
{
    public event Action onValidateGuestRequest;

    [SerializeField]
    private OneClickNoTokenAvailableUI m_oneClickNoTokenAvailableUI;

    private static SteamShop s_steamShop;

    protected abstract void BlockUI(bool block);

    protected override void Awake()
    {
        base.Awake();
        m_oneClickNoTokenAvailableUI.onRedirect += OnOneClickRedirect;
        m_oneClickNoTokenAvailableUI.gameObject.SetActive(false);
    }

    protected void BuyArticle(Article article, int quantity)
    {
        if (OmgMain.PlayerProfile.IsGuest)
        {
            if (onValidateGuestRequest != null) onValidateGuestRequest();
            return;
        }

        BlockUI(true);
        Action<long, Article> purchased = (orderId, done) => OnHaapiPurchaseSuccess(done);
        if (IAPManager.Instance.IsInitialized())
            IAPManager.Instance.Buy(article, OnHaapiBuyResult, OnHaapiBuyError, purchased);
        else if (SteamManager.Initialized)
            (s_steamShop ?? (s_steamShop = new SteamShop())).Buy(article, OnHaapiBuyResult, OnHaapiBuyError, purchased);
        else
        {
            m_oneClickNoTokenAvailableUI.SetInfo(article);
            m_oneClickNoTokenAvailableUI.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// The article's web shop page was opened: the purchase goes on there.
    /// </summary>
    private void OnOneClickRedirect()
    {
        m_oneClickNoTokenAvailableUI.gameObject.SetActive(false);
        BlockUI(false);
    }

    /// <summary>
    /// The order was created; the store purchase follows.
    /// </summary>
    private void OnHaapiBuyResult(BuyResult result)
    {
    }

    /// <summary>
    /// error is null when no backend error came with the failure.
    /// </summary>
    private void OnHaapiBuyError(BuyError error)
    {
        BlockUI(false);
        PopupInfoUI popup = PopupInfoUI.DisplayAlert(
            GameSingleton.GetText(i18nTextKey.SHOP_ITEM_BUY_ERROR_TITLE),
            error == null ? GameSingleton.GetText(i18nTextKey.HAAPI_ERROR_500) : GameSingleton.GetText("SHOP_ITEM_BUY_ERROR_" + error.reason),
            GameSingleton.GetText(i18nTextKey.OK));
        popup.setOnOkAction(popup.Close);
    }

    /// <summary>
    /// The store purchase is done and the order delivered.
    /// </summary>
    protected virtual void OnHaapiPurchaseSuccess(Article article)
    {
        BlockUI(false);
    }
}
