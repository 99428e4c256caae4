/*
 * Loads one page of posts in a forum topic, optionally scoped to an account, and delivers them
 * through one of three callbacks. The constructor turns the nullable account id into a string and
 * stores the password, which GetPostFields sends as a form field. getUrl builds the query from the
 * stored values. processResult splits replies into three cases: a 200 list of posts goes to the
 * success callback, and a 422 forum error goes to the error callback. Unparsable bodies, other
 * status codes and a missing reply go to the status error callback.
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
    public class HaapiForumPostList : HttpRequest
    {
        /// <summary>
        /// getUrl fills placeholders {0} to {5} with forum, lang, topic id, page, size and account
        /// id. The base URL is not formatted, so braces in it would break string.Format.
        /// </summary>
        private const string POST_LIST = "json/Pelnerix/v2/Forum/PostsList?forum={0}&lang={1}&topic_id={2}&page={3}&size={4}&account_id={5}";

        private string m_password;
        private string m_url;
        private string m_forum;
        private string m_lang;
        private int m_topicId;
        private int m_page;
        private int m_size;
        /// <summary>
        /// Holds either the decimal account id or an empty string, never null, so the account_id
        /// parameter is always present in the query.
        /// </summary>
        private string m_accountId;

        private readonly Action<PostResponse> m_onSuccess;
        private readonly Action<ForumErrorResponse> m_onError;
        private readonly Action<HaapiShopStatusError> m_statusErrorAction;

        public HaapiForumPostList(string mHaapiBaseUrl, string password, string forum, string lang, int topicId, int page, int size, int? accountId, Action<PostResponse> mOnSuccess, Action<ForumErrorResponse> mOnError, Action<HaapiShopStatusError> mStatusErrorAction)
        {
            m_password = password;
            m_url = mHaapiBaseUrl + POST_LIST;
            m_forum = forum;
            m_lang = lang;
            m_topicId = topicId;
            m_page = page;
            m_size = size;
            // A null account id becomes an empty value. For example, null gives account_id= at the
            // end of the URL, while 7 gives account_id=7.
            m_accountId = accountId == null ? string.Empty : accountId.ToString();
            m_onError = mOnError;
            m_onSuccess = mOnSuccess;
            m_statusErrorAction = mStatusErrorAction;
        }

        protected override string getUrl()
        {
            // Example: forum main, lang en, topic 42, page 0, size 20 and no account give
            // ...PostsList?forum=main&lang=en&topic_id=42&page=0&size=20&account_id=.
            return string.Format(m_url, m_forum, m_lang, m_topicId, m_page, m_size, m_accountId);
        }

        protected override Dictionary<string, string> GetHeader()
        {
            return null;
        }

        protected override Dictionary<string, string> GetPostFields()
        {
            // The password travels as a form field named password. A null password is sent as an
            // empty string, so the field is always included.
            return new Dictionary<string, string>
            {
              { "password", m_password ?? string.Empty}
            };
        }

        protected override void processResult()
        {
            if (m_httpResponse != null)
            {
                switch (m_httpResponse.StatusCode)
                {
                    case 200:
                        Debug.Log("[HaapiForumPostListResult] process result : " + m_httpResponse.DataAsText);
                        // An empty JSON array deserializes to an empty list and counts as success.
                        // Only a body that cannot be read as a list of Post yields null.
                        var postsResult = DeserializeResponse<List<Post>>(m_httpResponse.DataAsText);
                        if (postsResult != null)
                        {
                            // The list is stored in the field postss, which is where callers read
                            // it.
                            var result = new PostResponse { postss = postsResult };
                            m_onSuccess(result);
                        }
                        else
                        {
                            Debug.LogError("[HaapiForumPostListResult] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    // A 422 reply carries a forum-specific error body, which goes to m_onError
                    // rather than to the status error callback. If that body does not parse, it
                    // falls back to the generic 500 error.
                    case 422:
                        Debug.Log("[HaapiForumPostListResult] process result : " + m_httpResponse.DataAsText);
                        var errorResult = DeserializeResponse<ForumErrorResponse>(m_httpResponse.DataAsText);
                        if (errorResult != null)
                        {
                            m_onError(errorResult);
                        }
                        else
                        {
                            Debug.LogError("[HaapiForumPostListResult] parsing error");
                            HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                        }
                        break;
                    default:
                        // Codes other than 200 and 422 with an exactly empty body are reported by
                        // status code and message. Any other body is tried as a
                        // HaapiShopStatusError.
                        if (m_httpResponse.DataAsText == string.Empty)
                        {
                            Debug.LogError("[HaapiForumPostListResult] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.Message);
                            HaapiShopNoProcessResult(m_statusErrorAction, m_httpResponse.StatusCode, m_httpResponse.Message);
                        }
                        else
                        {
                            Debug.LogError("[HaapiForumPostListResult] processResult : " + m_httpResponse.DataAsText);
                            var shopStatusError = DeserializeResponse<HaapiShopStatusError>(m_httpResponse.DataAsText);
                            if (shopStatusError != null)
                            {
                                m_statusErrorAction(shopStatusError);
                            }
                            else
                            {
                                Debug.LogError("[HaapiForumPostListResult] parsing error");
                                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.HAAPI_ERROR_500);
                            }
                        }
                        break;
                }
            }
            else
            {
                Debug.LogError("[HaapiForumPostListResult] no processResult");
                // With no response object, the shop no-response text key is used, since no status
                // code is available.
                HaapiShopNoProcessResult(m_statusErrorAction, null, i18nTextKey.SHOP_NO_RESPONSE);
            }
        }
    }
}
