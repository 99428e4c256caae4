/*
 * Requests one page of CMS news for a site and language, and passes the parsed list to the success
 * callback. Every failure goes to the status error callback. The base URL and query template are
 * joined in the constructor, and getUrl fills in the stored values. processResult wraps a 200 body
 * in a NewResponse together with the X-Total count. Other status codes are reported either from
 * their JSON error body or from the bare status code and message.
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
    public class HaapiCmsNewsList : HttpRequest
    {

        /// <summary>
        /// getUrl fills placeholders {0} to {3} with site, lang, page and count. The base URL is
        /// prepended without formatting, so it must contain no braces.
        /// </summary>
        private const string NEWS_LIST = "json/Pelnerix/v2/Cms/News/Get?site={0}&lang={1}&page={2}&count={3}";

        private string m_url;
        private string m_site;
        private string m_lang;
        private int m_page;
        private int m_count;

        private readonly Action<NewResponse> m_onSuccess;
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;

        public HaapiCmsNewsList(string mHaapiBaseUrl, string site, string lang, int page, int count, Action<NewResponse> mOnSuccess, Action<CmsErrorResponse> mOnError, Action<HaapiShopStatusError> mStatusErrorAction)
        {
            m_url = mHaapiBaseUrl + NEWS_LIST;
            m_site = site;
            m_lang = lang;
            m_page = page;
            m_count = count;
            m_onSuccess = mOnSuccess;
            m_statusErrorAction = mStatusErrorAction;
        }

        protected override string getUrl()
        {
            // Example: site fr, lang en, page 1 and count 5 give
            // ...News/Get?site=fr&lang=en&page=1&count=5.
            return string.Format(m_url, m_site, m_lang, m_page, m_count);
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
                        // A null result means the body could not be read as a list of New. An
                        // empty array is still a success with zero news.
                        var newsResult = DeserializeResponse<List<New>>(m_httpResponse.DataAsText);
                        if (newsResult != null)
                        {
                            var result = new NewResponse { news = newsResult };
                            var pageCount = 0;
                            // If X-Total is absent or not numeric, total keeps its default. A
                            // value of 120 sets total to 120, which a caller can compare against
                            // count to work out how many pages exist.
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
                        // An exactly empty body means there is nothing to deserialize, so the raw
                        // status code and message are passed on. A non-empty body is tried as a
                        // HaapiShopStatusError first.
                        if (m_httpResponse.DataAsText == string.Empty)
                        {
                            Debug.LogError("[HaapiCmsItemsListResult] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiShopNoProcessResult(m_statusErrorAction, m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            Debug.LogError("[HaapiCmsItemsListResult] processResult : " + m_httpResponse.DataAsText);
                            var shopStatusError = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (shopStatusError != null)
                            {
                                m_statusErrorAction(shopStatusError);
                            }
                            else
                            {
                                // This fallback covers error bodies that are not in the
                                // HaapiShopStatusError shape.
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
                // A missing response object is reported with the CMS no-response text key, since
                // there is no status code to report.
                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.CMS_NO_RESPONSE);
            }
        }
    }
}
