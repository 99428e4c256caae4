/*
 * Redeems a code against a remote endpoint and reports the outcome through one of three callbacks
 * given to the constructor. The overrides supply the request parts: an APIKEY header, no post
 * fields, and a URL built by filling the code and language into a template appended to the base
 * URL. processResult then reads the inherited m_httpResponse and branches on its status. 200 calls
 * the success callback, while 604 and 603 deserialize two different error shapes and hand them to
 * the consume error callback. Every other outcome, including a missing response or a body that
 * fails to parse, goes to the status error callback.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Haapi.model.kard;
using Assets.Code.Core.Haapi.model.shop;
using UnityEngine;

namespace Assets.Code.Core.Haapi.kard
{
    public class HaapiKardConcumeByCode : HttpRequest
    {
        /// <summary>
        /// Composite format template: {0} takes the code and {1} the language, filled by getUrl
        /// after the constructor prefixes the base URL.
        /// </summary>
        private const string CONSUME = "json/Pelnerix/v2/Kard/ConsumeByCode?code={0}&lang={1}";
        private string m_url;
        private string m_lang;
        private string m_code;
        private string m_apiKey;

        private readonly Action m_onSuccess;
        private readonly Action<BaseHaapiKardConsumeError> m_onConsumeError;
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;

        public HaapiKardConcumeByCode(string mHaapiBaseUrl, string apiKey, string lang, string code, Action<HaapiShopStatusError> mStatusErrorAction,
            Action<BaseHaapiKardConsumeError> mOnConsumeError, Action mOnSuccess)
        {
            m_url = mHaapiBaseUrl + CONSUME;
            m_apiKey = apiKey;
            m_lang = lang;
            m_code = code;
            m_onSuccess = mOnSuccess;
            m_onConsumeError = mOnConsumeError;
            m_statusErrorAction = mStatusErrorAction;
        }

        protected override Dictionary<string, string> GetHeader()
        {
            return new Dictionary<string, string>
            {
                {"APIKEY", m_apiKey}
            };
        }

        /// <summary>
        /// Null here means the request carries no form fields; the code and language travel in the
        /// URL and the key in the header.
        /// </summary>
        protected override Dictionary<string, string> GetPostFields()
        {
            return null;
        }

        protected override string getUrl()
        {
            // Example: code ABC and language en give the base URL followed by
            // json/Pelnerix/v2/Kard/ConsumeByCode?code=ABC&lang=en; the values are inserted as
            // given, without escaping.
            return String.Format(m_url, m_code, m_lang);
        }

        protected override void processResult()
        {
            if (m_httpResponse != null) {
                switch (m_httpResponse.StatusCode)
                {
                    // The body of a success reply is only logged, never parsed, so the success
                    // callback takes no arguments.
                    case 200:
                        Debug.Log("[HaapiKardConcumeByCodeResult] processResult : " + m_httpResponse.StatusCode + " ; " + m_httpResponse.Message + " ; " + m_httpResponse.DataAsText );
                        m_onSuccess();
                        break;

                    // A null deserialization result is treated as a parse failure and reported as
                    // HAAPI_ERROR_500 with no status code.
                    case 604:
                        Debug.Log("[HaapiKardConcumeByCodeResult] process result : " + m_httpResponse.DataAsText);
                        HaapiKardConsumeError consumeError = DeserializeResponse<HaapiKardConsumeError>(m_httpResponse.DataAsText);
                        if (consumeError != null)
                        {
                            m_onConsumeError(consumeError);
                        }
                        else
                        {
                            Debug.LogError("[HaapiKardConcumeByCodeResult] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    case 603:
                        Debug.Log("[HaapiKardConcumeByCodeResult] process result : " + m_httpResponse.DataAsText);
                        // Status 603 returns a bare array of restrictions; wrapping it in
                        // HaapiKardConsumeRestriction lets the same consume error callback take
                        // it, since both shapes share BaseHaapiKardConsumeError.
                        List<HaapiKardConsumeRestriction.Restriction> consumeRestriction = DeserializeResponse<List<HaapiKardConsumeRestriction.Restriction>>(m_httpResponse.DataAsText);
                        if (consumeRestriction != null)
                        {
                            HaapiKardConsumeRestriction consumeRestrictionBis = new HaapiKardConsumeRestriction
                            {
                                restrictions = consumeRestriction
                            };
                            m_onConsumeError(consumeRestrictionBis);
                        }
                        else
                        {
                            Debug.LogError("[HaapiKardConcumeByCodeResult] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    default:
                        // An empty body passes the raw status code and message on; a non-empty
                        // body is expected to be a HaapiShopStatusError in JSON.
                        if (m_httpResponse.DataAsText == String.Empty)
                        {
                            Debug.LogError("[HaapiKardConcumeByCodeResult] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message );
                            HaapiShopNoProcessResult(m_statusErrorAction, m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            Debug.LogError("[HaapiKardConcumeByCodeResult] processResult : " + m_httpResponse.DataAsText);
                            HaapiShopStatusError statusError = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (statusError != null)
                            {
                                m_statusErrorAction(statusError);
                            }
                            else
                            {
                                Debug.LogError("[HaapiKardConcumeByCodeResult] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        break;
                }
            } else {
                // Reached when no response object exists; reported with the SHOP_NO_RESPONSE key
                // and no status code.
                Debug.LogError("[HaapiKardConcumeByCodeResult] no processResult");
                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }
    }
}
