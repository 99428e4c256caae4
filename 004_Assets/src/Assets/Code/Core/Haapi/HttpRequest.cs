using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Code.Core.Haapi.model.shop;
using BestHTTP;
using Newtonsoft.Json;
using Pelnerix.Framework.i18n;
using UnityEngine;

namespace Assets.Code.Core.Haapi
{
    /// <summary>
    /// One call to the web API. A subclass gives the URL, headers and post fields (null for none;
    /// with post fields the call is a POST, else a GET) and reads m_httpResponse in processResult,
    /// which runs once the call is over: m_httpResponse is null when no reply came.
    /// </summary>
    public abstract class HttpRequest
    {
        protected HTTPResponse m_httpResponse;

        protected abstract string getUrl();

        protected abstract Dictionary<string, string> GetHeader();

        protected abstract Dictionary<string, string> GetPostFields();

        protected abstract void processResult();

        /// <summary>
        /// Sends the call and waits for its end; run it as a coroutine.
        /// </summary>
        public IEnumerator Execute()
        {
            var done = false;
            var fields = GetPostFields();
            HTTPRequest request;
            try
            {
                request = new HTTPRequest(new Uri(getUrl()), fields == null ? HTTPMethods.Get : HTTPMethods.Post,
                    (req, response) =>
                    {
                        m_httpResponse = response;
                        done = true;
                    });
            }
            catch (UriFormatException e)
            {
                Debug.LogError("[" + GetType().Name + "] bad url: " + e.Message);
                m_httpResponse = null;
                processResult();
                yield break;
            }

            var headers = GetHeader();
            if (headers != null)
            {
                foreach (var header in headers)
                    request.AddHeader(header.Key, header.Value);
            }
            if (fields != null)
            {
                foreach (var field in fields)
                    request.AddField(field.Key, field.Value);
            }
            request.Send();

            while (!done)
                yield return null;
            processResult();
        }

        /// <summary>
        /// The JSON text read as T, or the default of T when it cannot be read.
        /// </summary>
        protected static T DeserializeResponse<T>(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception e)
            {
                Debug.LogWarning("[HttpRequest] cannot read " + typeof(T).Name + ": " + e.Message);
                return default(T);
            }
        }

        /// <summary>
        /// Reports a failure that brought no readable error body.
        /// </summary>
        protected static void HaapiShopNoProcessResult(Action<HaapiShopStatusError> onError, int? status, i18nTextKey message)
        {
            if (onError != null)
                onError(new HaapiShopStatusError { status = status, message = message });
        }

        /// <summary>
        /// Same, with the HTTP status and its reason text; a text that names no known key is
        /// reported as the generic server error.
        /// </summary>
        protected static void HaapiShopNoProcessResult(Action<HaapiShopStatusError> onError, int status, string message)
        {
            i18nTextKey key;
            if (!Enum.TryParse(message, out key))
                key = i18nTextKey.HAAPI_ERROR_500;
            HaapiShopNoProcessResult(onError, status, key);
        }
    }
}
