/*
 * Loads one page of topics in a forum thread, optionally for a given account, and routes the reply
 * to one of three callbacks. The constructor prepends the base URL to the query template and
 * stores the password, which GetHeader sends as a request header rather than in the body. getUrl
 * fills in the query values. processResult sends a 200 list of topics to the success callback and
 * a 422 forum error body to the error callback. Other codes, parsing failures and a missing reply
 * end in the status error callback.
 */
using System.Collections.Generic;
using BestHTTP;
using Methods = BestHTTP.HTTPMethods;
using UnityEngine;
using System;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Haapi.model.Forum;
using Assets.Code.Core.Haapi.model.shop;

namespace Assets.Code.Core.Haapi.Forum
{
    public class HaapiForumTopicList : HttpRequest
    {
        /// <summary>
        /// getUrl fills placeholders {0} to {5} in this order: forum, lang, thread id, page, size
        /// and account id. The base URL is prepended unformatted, so it must contain no braces.
        /// </summary>
        private const string TOPIC_LIST = "json/Pelnerix/v2/Forum/TopicsList?forum={0}&lang={1}&thread_id={2}&page={3}&size={4}&account_id={5}";

        private string m_password;
        private string m_url;
        private string m_forum;
        private string m_lang;
        private int m_threadId;
        private int m_page;
        private int m_size;
        /// <summary>
        /// Either the account id in decimal or an empty string, so the account_id parameter never
        /// receives a null.
        /// </summary>
        private string m_accountId;

        private readonly Action<TopicResponse> m_onSuccess;
        private readonly Action<ForumErrorResponse> m_onError;
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;

        public HaapiForumTopicList(string mHaapiBaseUrl, string password, string forum, string lang, int threadId, int page, int size, int? accountId, Action<TopicResponse> mOnSuccess, Action<ForumErrorResponse> mOnError, Action<HaapiShopStatusError> mStatusErrorAction)
        {
            m_password = password;
            m_url = mHaapiBaseUrl + TOPIC_LIST;
            m_forum = forum;
            m_lang = lang;
            m_threadId = threadId;
            m_page = page;
            m_size = size;
            // Example: an account id of 12 becomes 12 in the URL. A null account id leaves
            // account_id= with no value.
            m_accountId = accountId == null ? string.Empty : accountId.ToString();
            m_onError = mOnError;
            m_onSuccess = mOnSuccess;
            m_statusErrorAction = mStatusErrorAction;
        }

        protected override string getUrl()
        {
            // Example: forum main, lang fr, thread 3, page 1, size 10 and account 12 give
            // ...TopicsList?forum=main&lang=fr&thread_id=3&page=1&size=10&account_id=12.
            return string.Format(m_url, m_forum, m_lang, m_threadId, m_page, m_size, m_accountId);
        }

        protected override Dictionary<string, string> GetHeader()
        {
            // Here the password goes in a header named password rather than in a form field. A
            // null password becomes an empty string, so the header is always present.
            return new Dictionary<string, string>
            {
              { "password", m_password ?? string.Empty}
            };
        }

        protected override Dictionary<string, string> GetPostFields()
        {
            // No form fields are supplied for this request, since the password already travels in
            // the header.
            return null;
        }

        protected override void processResult()
        {
            if (m_httpResponse != null)
            {
                switch (m_httpResponse.StatusCode)
                {
                    case 200:
                        Debug.Log("[HaapiForumTopicListResult] process result : " + m_httpResponse.DataAsText);
                        // An empty JSON array is still a non-null list and therefore a success.
                        // Null means the body could not be read as a list of Topic.
                        var topicsResult = DeserializeResponse<List<Topic>>(m_httpResponse.DataAsText);
                        if (topicsResult != null)
                        {
                            var result = new TopicResponse { topics = topicsResult };
                            m_onSuccess(result);
                        }
                        else
                        {
                            Debug.LogError("[HaapiForumTopicListResult] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    // A 422 reply carries a ForumErrorResponse, which is given to m_onError. If it
                    // fails to parse, the generic 500 error goes through the status error callback
                    // instead.
                    case 422:
                        Debug.Log("[HaapiForumTopicListResult] process result : " + m_httpResponse.DataAsText);
                        var errorResult = DeserializeResponse<ForumErrorResponse>(m_httpResponse.DataAsText);
                        if (errorResult != null)
                        {
                            m_onError(errorResult);
                        }
                        else
                        {
                            Debug.LogError("[HaapiForumTopicListResult] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    default:
                        // Only an exactly empty body is reported by status code and message. A
                        // non-empty body is first tried as a HaapiShopStatusError.
                        if (m_httpResponse.DataAsText == string.Empty)
                        {
                            Debug.LogError("[HaapiForumTopicListResult] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiShopNoProcessResult(m_statusErrorAction, m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            Debug.LogError("[HaapiForumTopicListResult] processResult : " + m_httpResponse.DataAsText);
                            var shopStatusError = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (shopStatusError != null)
                            {
                                m_statusErrorAction(shopStatusError);
                            }
                            else
                            {
                                Debug.LogError("[HaapiForumTopicListResult] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        break;
                }
            }
            else
            {
                Debug.LogError("[HaapiForumTopicListResult] no processResult");
                // A null response object carries no status code, so the shop no-response text key
                // is sent to the status error callback.
                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }
    }
}
