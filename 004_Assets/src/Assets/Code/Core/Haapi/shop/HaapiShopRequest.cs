/*
 * Sends one web-shop call and routes its reply. The HttpRequest overrides give the base request
 * its URL, an APIKEY header and the post fields. Once the reply is in m_httpResponse,
 * processResult picks one path: a 200 body read as T goes to the success callback, and a refusal
 * with a reason goes to the buy-error callback. Anything else (no reply, an unreadable body,
 * another status) goes to the status-error callback, directly or through HaapiShopNoProcessResult.
 */
using System;
using System.Collections.Generic;
using Assets.Code.Core.Haapi.model.shop;
using Pelnerix.Framework.i18n;
using UnityEngine;

namespace Assets.Code.Core.Haapi.shop
{
    /// <summary>
    /// One call to the web shop, authenticated by the shop API key the game server hands out. The
    /// outcome goes to one callback: the answer read as T, a purchase refused (with its reason),
    /// or a status error (including a missing or unreadable reply).
    /// </summary>
    public class HaapiShopRequest<T> : HttpRequest where T : class
    {
        private readonly string m_url;
        private readonly string m_apiKey;
        private readonly Dictionary<string, string> m_postFields;
        private readonly Action<T> m_onSuccess;
        private readonly Action<BuyError> m_onBuyError;
        private readonly Action<HaapiShopStatusError> m_onStatusError;

        /// <summary>
        /// onSuccess and onStatusError are called without a null check. onBuyError may be null, and
        /// then refusals are reported as status errors. postFields may be null, as the article list
        /// request passes.
        /// </summary>
        public HaapiShopRequest(string url, string apiKey, Dictionary<string, string> postFields, Action<T> onSuccess,
            Action<BuyError> onBuyError, Action<HaapiShopStatusError> onStatusError)
        {
            m_url = url;
            m_apiKey = apiKey;
            m_postFields = postFields;
            m_onSuccess = onSuccess;
            m_onBuyError = onBuyError;
            m_onStatusError = onStatusError;
        }

        protected override string getUrl()
        {
            return m_url;
        }

        protected override Dictionary<string, string> GetHeader()
        {
            return new Dictionary<string, string> { { "APIKEY", m_apiKey } };
        }

        protected override Dictionary<string, string> GetPostFields()
        {
            return m_postFields;
        }

        protected override void processResult()
        {
            if (m_httpResponse == null)
            {
                Debug.LogError("[HaapiShopRequest] no processResult: " + m_url);
                HaapiShopNoProcessResult(m_onStatusError, null, i18nTextKey.SHOP_NO_RESPONSE);
                return;
            }

            // Only 200 counts as success; any other code, other 2xx ones included, takes the error
            // paths below.
            if (m_httpResponse.StatusCode == 200)
            {
                var result = DeserializeResponse<T>(m_httpResponse.DataAsText);
                // A 200 whose body reads as null is reported with HAAPI_ERROR_500, not passed on
                // as a success.
                if (result != null)
                    m_onSuccess(result);
                else
                    HaapiShopNoProcessResult(m_onStatusError, null, i18nTextKey.HAAPI_ERROR_500);
                return;
            }

            // a refusal of the shop's (BuyError) is the caller's to show
            var buyError = string.IsNullOrEmpty(m_httpResponse.DataAsText) ? null : DeserializeResponse<BuyError>(m_httpResponse.DataAsText);
            // All three must hold: a buy-error callback, a parsed body and a non-empty reason. A
            // body without a reason falls through to status-error handling.
            if (m_onBuyError != null && buyError != null && !string.IsNullOrEmpty(buyError.reason))
            {
                m_onBuyError(buyError);
                return;
            }

            Debug.LogError("[HaapiShopRequest] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.DataAsText);
            // An empty body leaves nothing to parse, so the HTTP status code and message are
            // forwarded.
            if (string.IsNullOrEmpty(m_httpResponse.DataAsText))
            {
                HaapiShopNoProcessResult(m_onStatusError, m_httpResponse.StatusCode, m_httpResponse.Message);
                return;
            }

            var statusError = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
            if (statusError != null)
                m_onStatusError(statusError);
            else
                HaapiShopNoProcessResult(m_onStatusError, null, i18nTextKey.HAAPI_ERROR_500);
        }
    }
}
