using System;
using Assets.Code.Core.Haapi.model.shop;
using Pelnerix.Framework.i18n;
using UnityEngine;

/// <summary>
/// Base of the shop screens that sell web shop articles (real money, through IAPManager) besides
/// kama entries. A guest account must validate its account first: BuyArticle then only raises
/// onValidateGuestRequest. The screen is blocked from the purchase request until its end.
/// </summary>
public abstract class AbstractShopUI : AnimatedMenu
{
    public event Action onValidateGuestRequest;

    protected abstract void BlockUI(bool block);

    protected void BuyArticle(Article article, int quantity)
    {
        if (OmgMain.PlayerProfile.IsGuest)
        {
            if (onValidateGuestRequest != null) onValidateGuestRequest();
            return;
        }

        BlockUI(true);
        IAPManager.Instance.Buy(article, OnHaapiBuyResult, OnHaapiBuyError, (orderId, purchased) => OnHaapiPurchaseSuccess(purchased));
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
