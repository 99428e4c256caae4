/*
 * Runs a Steam in-game purchase in two phases. Buy asks the shop manager to create an order.
 * Later, a Steam microtransaction authorisation response triggers FinalizeTxn, which asks the
 * manager to finalize that order. The fields hold one purchase at a time (the article, the order
 * id and three caller callbacks), and the manager callbacks read and clear them. Failures reach
 * the error callback, sometimes with a null BuyError.
 */
using System;
using System.Globalization;
using Assets.Code.Core.Haapi.model;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Git.Kros3D.core.generic.Client.main.steam;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

namespace Assets.Code.Core.Steam
{
    public class SteamShop
    {
        private long? m_orderId;
        private Article m_currentArticle;
        private Action<BuyResult> m_buySuccess;
        private Action<BuyError> m_buyError;
        private Action<long, Article> m_iapDone;

        public SteamShop()
        {
            m_microTransactions = new SteamMicrotransaction();
            // Finalization is driven only by this event, so the order id saved by ShopBuySuccess
            // has to be known before Steam answers.
            m_microTransactions.OnMicroTxnAuthorisationResponse += FinalizeTxn;
        }

        public void Buy(Article article, Action<BuyResult> result,
            Action<BuyError> error, Action<long, Article> iapDone)
        {
            // A new Buy overwrites any purchase still in progress, and that purchase's callbacks
            // are never invoked.
            m_orderId = null;
            m_currentArticle = article;
            m_buySuccess = result;
            m_buyError = error;
            m_iapDone = iapDone;

            OmgMain.PlayerProfile.HaapiShopManager.ShopBuy(article, ShopBuySuccess, ShopBuyError, StrangeError, null);
        }

        private void StrangeError(Pelnerix.Framework.i18n.i18nTextKey obj)
        {
            Debug.Log(obj);
            m_buyError.SafeInvoke(null);
            m_currentArticle = null;
        }

        private void ShopBuyError(BuyError obj)
        {
            Debug.Log(obj.reason);
            m_buyError.SafeInvoke(obj);
            m_currentArticle = null;
        }

        private void ShopBuySuccess(BuyResult result)
        {
            m_orderId = result.order_id;
        }

        private void FinalizeTxn(SteamMicrotransaction.MicroTxnAuthorisationResponse microTxnAuthorisationResponse)
        {
            // The order id is sent as an invariant-culture string, or null if ShopBuy has not
            // reported success yet.
            OmgMain.PlayerProfile.HaapiShopManager.PartnerFinalizeTransaction(m_currentArticle,
                microTxnAuthorisationResponse.Authorized,
                m_orderId?.ToString(CultureInfo.InvariantCulture),
                StatusError,
                ValidateOrderSuccess,
                ValidateOrderror);
        }

        private void ValidateOrderror(BuyError obj)
        {
            try
            {
                // A receipt that was already validated counts as success: a PROCESSED result is
                // built, using order id 0 if none was stored. If that success path throws, the
                // error callback gets obj instead.
                if (obj != null && obj.Reason == Haapi.model.shop.BuyErrorEnum.RECEIPT_ALREADY_VALIDATED)
                {
                    ValidateOrderSuccess(new BuyResult()
                    {
                        order_id = m_orderId ?? 0,
                        order_status = Haapi.model.shop.OrderStatus.PROCESSED,
                        Article = m_currentArticle

                    });
                    return;
                }
            }
            catch
            {
            }
            m_buyError.SafeInvoke(obj);
        }

        private void ValidateOrderSuccess(BuyResult result)
        {
            // A canceled order is reported as an error with no BuyError. The article and order id
            // are left set.
            if (result.order_status == Haapi.model.shop.OrderStatus.CANCELED)
            {
                m_buyError.SafeInvoke(null);
                return;
            }
            m_buySuccess.SafeInvoke(result);
            // iapDone receives order id 0 when no id was ever stored.
            m_iapDone.SafeInvoke(m_orderId ?? 0, m_currentArticle);
            m_orderId = null;
            m_currentArticle = null;
        }

        private void StatusError(HaapiShopStatusError obj)
        {
            m_buyError.SafeInvoke(null);

            m_currentArticle = null;
            m_orderId = null;
        }

        private SteamMicrotransaction m_microTransactions;
    }
}
