/*
 * Requests a new guest account and routes the reply to one of three callbacks. No headers or post
 * fields are given, so HttpRequest.Execute sends a GET and then calls processResult.
 */
using System;
using System.Collections.Generic;
using Assets.Code.Core.Haapi.model.error;
using Pelnerix.Framework.i18n;
using UnityEngine;

namespace Assets.Code.Core.Haapi.account
{
    /// <summary>
    /// Asks the web API for a new guest account of a game. The outcome goes to exactly one
    /// callback: the account, an error the server worded itself, or a status error.
    /// </summary>
    public class CreateGuest : HttpRequest
    {
        private const string CREATE_GUEST = "json/Pelnerix/v2/Account/CreateGuest?game={0}&lang={1}";

        private readonly string m_url;
        private readonly int m_gameId;
        private readonly string m_lang;
        private readonly Action<CreateGuestResult> m_onSuccess;
        private readonly Action<TranslatedError> m_onTranslatedError;
        private readonly Action<HaapiError> m_onError;

        public CreateGuest(string haapiBaseUrl, int gameId, string lang, Action<CreateGuestResult> onSuccess,
            Action<TranslatedError> onTranslatedError, Action<HaapiError> onError)
        {
            // The path is appended with no separator, so the base URL must end with its own
            // trailing separator. The {0} and {1} placeholders stay in m_url until getUrl fills
            // them.
            m_url = haapiBaseUrl + CREATE_GUEST;
            m_gameId = gameId;
            m_lang = lang;
            m_onSuccess = onSuccess;
            m_onTranslatedError = onTranslatedError;
            m_onError = onError;
        }

        protected override string getUrl()
        {
            // For example, game 17 and lang "en" give the base followed by
            // json/Pelnerix/v2/Account/CreateGuest?game=17&lang=en.
            return string.Format(m_url, m_gameId, m_lang);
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
            if (m_httpResponse == null)
            {
                Debug.LogError("[CreateGuest] no processResult");
                // Execute also leaves the response null for a malformed URL, so that case is
                // reported here as status 500 too.
                m_onError(new HaapiError { StatusCode = 500, Message = i18nTextKey.HAAPI_ERROR_500 });
                return;
            }

            if (m_httpResponse.StatusCode == 200)
            {
                var result = DeserializeResponse<CreateGuestResult>(m_httpResponse.DataAsText);
                // A 200 reply whose body cannot be read, or that has an empty login, falls through
                // to the generic error below.
                if (result != null && !string.IsNullOrEmpty(result.login))
                {
                    m_onSuccess(result);
                    return;
                }
            }
            else
            {
                var translated = DeserializeResponse<TranslatedError>(m_httpResponse.DataAsText);
                if (translated != null && !string.IsNullOrEmpty(translated.text))
                {
                    m_onTranslatedError(translated);
                    return;
                }
            }

            Debug.LogError("[CreateGuest] processResult : " + m_httpResponse.StatusCode + ": " + m_httpResponse.DataAsText);
            // A 200 reply that fell through is reported as 500, so the error never carries status
            // 200. Other statuses keep their own code: a 503 with an unreadable body gives
            // StatusCode 503.
            m_onError(new HaapiError { StatusCode = m_httpResponse.StatusCode == 200 ? 500 : m_httpResponse.StatusCode, Message = i18nTextKey.HAAPI_ERROR_500 });
        }
    }
}
