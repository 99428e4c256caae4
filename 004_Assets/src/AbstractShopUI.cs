using System;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Core.Steam;
using Assets.Code.Game.UI.Shop.OneClick;
using Pelnerix.Framework.i18n;
using UnityEngine;
using OrderStatus = Assets.Code.Game.Shop.OrderStatus;

/// <summary>
/// Base of the shop screens that sell web shop articles (real money) besides kama entries. An
/// article is paid through the store where it is set up (IAPManager: GameSingleton sets it up on
/// mobile platforms), else through Steam when it runs (SteamShop), else by the web shop's one-click
/// payment with the account's saved card (HaapiShopManager.DefaultOneClickToken): confirmed, the
/// order is paid with it and its result shown. Without a saved card the panel sending the player to
/// the article's web shop page shows.
/// A guest account must validate its account first: BuyArticle then only raises
/// onValidateGuestRequest. The screen is blocked from the purchase request until its end.
/// </summary>
public abstract class AbstractShopUI : AnimatedMenu
{
    public event Action onValidateGuestRequest;

    [SerializeField]
    private OneClickNoTokenAvailableUI m_oneClickNoTokenAvailableUI;
    [SerializeField]
    private OneClickConfirmPurchaseUI m_oneClickConfirmPurchaseUI;
    [SerializeField]
    private OneClickResultUI m_oneClickResultUI;

    private Article m_oneClickArticle;

    private static SteamShop s_steamShop;

    protected abstract void BlockUI(bool block);

    protected override void Awake()
    {
        base.Awake();
        m_oneClickNoTokenAvailableUI.onRedirect += OnOneClickRedirect;
        m_oneClickNoTokenAvailableUI.gameObject.SetActive(false);
        m_oneClickConfirmPurchaseUI.onPurchase += OnOneClickPurchase;
        m_oneClickConfirmPurchaseUI.gameObject.SetActive(false);
        m_oneClickResultUI.onContinue += OnOneClickResultContinue;
        m_oneClickResultUI.gameObject.SetActive(false);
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
        else if (OmgMain.PlayerProfile.HaapiShopManager.DefaultOneClickToken != null)
        {
            m_oneClickArticle = article;
            m_oneClickConfirmPurchaseUI.SetInfo(null, article);
            m_oneClickConfirmPurchaseUI.gameObject.SetActive(true);
        }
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
    /// The one-click purchase confirmed: the order is paid with the saved card.
    /// </summary>
    private void OnOneClickPurchase()
    {
        m_oneClickConfirmPurchaseUI.EnableButtons = false;
        OmgMain.PlayerProfile.HaapiShopManager.ShopBuy(m_oneClickArticle,
            result => ShowOneClickResult(result.order_id, result.order_status == Assets.Code.Core.Haapi.model.shop.OrderStatus.PROCESSED
                ? OrderStatus.COMPLETE : OrderStatus.PROCESSING, null),
            error => ShowOneClickResult(-1, OrderStatus.ERROR, GameSingleton.GetText("SHOP_ITEM_BUY_ERROR_" + error.reason)),
            key => ShowOneClickResult(-1, OrderStatus.ERROR, GameSingleton.GetText(key)),
            null, OmgMain.PlayerProfile.HaapiShopManager.DefaultOneClickToken);
    }

    private void ShowOneClickResult(long orderId, OrderStatus status, string error)
    {
        m_oneClickConfirmPurchaseUI.gameObject.SetActive(false);
        // active first: its first activation (Awake) hides the error
        m_oneClickResultUI.gameObject.SetActive(true);
        m_oneClickResultUI.SetImageUrl(m_oneClickArticle.MediaImageUrl());
        m_oneClickResultUI.SetInfo(null, orderId, status, error);
    }

    private void OnOneClickResultContinue(OrderStatus status)
    {
        m_oneClickResultUI.gameObject.SetActive(false);
        if (status == OrderStatus.COMPLETE)
            OnHaapiPurchaseSuccess(m_oneClickArticle);
        else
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
