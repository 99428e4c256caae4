/*
 * Fetches one page of CMS items for a template key, site and language, then routes the reply to a
 * success or a status error callback. The constructor stores the query values, and getUrl fills
 * them into the URL template when the base HttpRequest asks for the address. processResult turns a
 * 200 reply into an ItemResponse holding the list, the template key and the X-Total count. Every
 * other outcome, including no reply at all, ends in the status error callback.
 */
using System.Collections.Generic;
using Assets.Code.Core.Haapi.model.Cms;
using Assets.Code.Core.Haapi.model.shop;
using Pelnerix.Framework.i18n;
using BestHTTP;
using Methods = BestHTTP.HTTPMethods;
using UnityEngine;
using System;

namespace Assets.Code.Core.Haapi.Cms
{
    public class HaapiCmsItemsList : HttpRequest
    {

        /// <summary>
        /// getUrl fills placeholders {0} to {4} in this order: template key, site, lang, page,
        /// count.
        /// </summary>
        private const string ITEMS_LIST = "json/Pelnerix/v2/Cms/Items/Get?template_key={0}&site={1}&lang={2}&page={3}&count={4}";

        /// <summary>
        /// Holds the base URL followed by the unfilled template, so the base URL becomes part of
        /// the format string and must not contain braces.
        /// </summary>
        private string m_url;
        private string m_templateKey;
        private string m_site;
        private string m_lang;
        private int m_page;
        private int m_count;

        private readonly Action<ItemResponse> m_onSuccess;
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;

        public HaapiCmsItemsList(string mHaapiBaseUrl, string site, string templateKey, string lang, int page, int count, Action<ItemResponse> mOnSuccess, Action<CmsErrorResponse> mOnError, Action<HaapiShopStatusError> mStatusErrorAction)
        {
            m_url = mHaapiBaseUrl + ITEMS_LIST;
            m_site = site;
            m_templateKey = templateKey;
            m_lang = lang;
            m_page = page;
            m_count = count;
            m_onSuccess = mOnSuccess;
            m_statusErrorAction = mStatusErrorAction;
        }

        protected override string getUrl()
        {
            // Example: key hero, site fr, lang en, page 2 and count 10 give
            // ...Items/Get?template_key=hero&site=fr&lang=en&page=2&count=10.
            return string.Format(m_url, m_templateKey, m_site, m_lang, m_page, m_count);
        }

        protected override Dictionary<string, string> GetHeader()
        {
            return null;
        }

        protected override Dictionary<string, string> GetPostFields()
        {
            return null;
        }

        protected override void processResult()
        {
            if (m_httpResponse != null)
            {
                switch (m_httpResponse.StatusCode)
                {
                    case 200:
                        Debug.Log("[HaapiCmsItemsListResult] process result : " + m_httpResponse.DataAsText);
                        // An empty JSON array still yields a non-null empty list and counts as
                        // success. Only a body that fails to deserialize gives null, and that is
                        // reported as a generic 500 error.
                        var itemsResult = DeserializeResponse<List<Item>>(m_httpResponse.DataAsText);
                        if (itemsResult != null)
                        {
                            var result = new ItemResponse { items = itemsResult};
                            // Tagging the result with the requested template key lets a caller
                            // that shares one success callback across several templates tell the
                            // lists apart.
                            result.key = m_templateKey;
                            var pageCount = 0;
                            // The total is optional. If X-Total is missing or not an integer,
                            // TryParse fails and total keeps its default. A header of 57 gives a
                            // total of 57.
                            if (int.TryParse(m_httpResponse.GetFirstHeaderValue("X-Total"), out pageCount))
                            {
                                result.total = pageCount;
                            }
                            m_onSuccess(result);
                        }
                        else
                        {
                            Debug.LogError("[HaapiCmsItemsListResult] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    default:
                        // Only an exactly empty body takes the status-code-and-message path. Any
                        // other body is read as a JSON error description.
                        if (m_httpResponse.DataAsText == string.Empty)
                        {
                            Debug.LogError("[HaapiCmsItemsListResult] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiShopNoProcessResult(m_statusErrorAction, m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            Debug.LogError("[HaapiCmsItemsListResult] processResult : " + m_httpResponse.DataAsText);
                            // If the body does not deserialize as a HaapiShopStatusError, the
                            // reply falls back to the generic 500 error text.
                            var shopStatusError = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (shopStatusError != null)
                            {
                                m_statusErrorAction(shopStatusError);
                            }
                            else
                            {
                                Debug.LogError("[HaapiCmsItemsListResult] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        break;
                }
            }
            else
            {
                Debug.LogError("[HaapiCmsItemsListResult] no processResult");
                // With no response object there is no status code, so the CMS no-response text key
                // is sent instead.
                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.CMS_NO_RESPONSE);
            }
        }
    }
}
