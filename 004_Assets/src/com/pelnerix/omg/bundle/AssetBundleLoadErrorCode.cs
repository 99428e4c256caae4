/*
 * Packs the outcome of an asset bundle load into one integer. Definition, cache, timeout and
 * cancellation failures get small fixed codes, while web request failures use a range starting at
 * 1000 and load failures a range starting at 2000, where a valid HTTP status is added to the range
 * base. The struct converts implicitly to int, and the static helpers turn such an int into a
 * message built from boot texts or decide whether a retry may succeed. A default value holds 0,
 * which is ERR_NONE.
 */
using Pelnerix.Framework.i18n;
using UnityEngine.Networking;

namespace com.pelnerix.omg.bundle
{
    public struct AssetBundleLoadErrorCode
    {
        public const int ERR_NONE         = 0;
        public const int ERR_DEFINITION   = 10;
        public const int ERR_CACHE        = 20;
        public const int ERR_TIMEOUT      = 30;
        public const int ERR_CANCELLED    = 40;
        public const int ERR_WEBREQUEST  = 1000;
        /// <summary>
        /// The fallbacks for unprocessed, unexpected positive and unexpected negative codes sit
        /// below base + 100, so they never collide with a base plus an HTTP status from 100 to 599.
        /// </summary>
        private const int ERR_WEBREQUEST_UNPROCESSED   = 1011;
        private const int ERR_WEBREQUEST_POS_UNKNOWN = 1001;
        private const int ERR_WEBREQUEST_NEG_UNKNOWN = 1099;
        public const int ERR_LOAD        = 2000;
        private const int ERR_LOAD_UNPROCESSED  = 2011;
        private const int ERR_LOAD_POS_UNKNOWN = 2001;
        private const int ERR_LOAD_NEG_UNKNOWN = 2099;

        /// <summary>
        /// Upper bound of the load range, used by IsRecoverable.
        /// </summary>
        private const int ERR_MAX = 3000;

        private int m_code;

        public void Copy(AssetBundleLoadErrorCode other)
        {
            m_code = other.m_code;
        }

        public void SetDefinitionError()
        {
            m_code = ERR_DEFINITION;
        }

        public void SetCacheError()
        {
            m_code = ERR_CACHE;
        }

        public void SetTimeoutError()
        {
            m_code = ERR_TIMEOUT;
        }

        public void SetCancelledError()
        {
            m_code = ERR_CANCELLED;
        }

        /// <summary>
        /// The branches are checked in order: 0 means no response, a status from 100 to 599 is
        /// added to the base (404 gives 1404), and -1 means unprocessed. Other negatives and
        /// out-of-range positives such as 50 or 600 get the fallback codes.
        /// </summary>
        public void SetWebRequestError(UnityWebRequest webRequest)
        {
            var code = webRequest.responseCode;
            if (code == 0) // undefined error, the request has not been sent, no http code available 
            {
                m_code = ERR_WEBREQUEST;
            }
            else if (code >= 100 && code < 600) // means that the code is valid 
            {
                m_code = (int)(ERR_WEBREQUEST + code);
            }
            else if (code < 0) // this is an internal error
            {
                if (code == -1) // normal case request has not been processed
                {
                    m_code = ERR_WEBREQUEST_UNPROCESSED;
                }
                else
                {
                    m_code = ERR_WEBREQUEST_NEG_UNKNOWN;
                }
            }
            else // means that the code is unexpected
            {
                m_code = ERR_WEBREQUEST_POS_UNKNOWN;
            }
        }

        public void SetLoadError()
        {
            m_code = ERR_LOAD;
        }

        /// <summary>
        /// Same mapping as SetWebRequestError but based on ERR_LOAD, so 404 gives 2404.
        /// </summary>
        public void SetLoadError(UnityWebRequest webRequest)
        {
            var code = webRequest.responseCode;
            if (code == 0) // undefined error, the request has not been sent, no http code available 
            {
                m_code = ERR_LOAD;
            }
            else if (code >= 100 && code < 600) // means that the code is valid 
            {
                m_code = (int)(ERR_LOAD + code);
            }
            else if (code < 0) // this is an internal error
            {
                if (code == -1) // normal case request has not been processed
                {
                    m_code = ERR_LOAD_UNPROCESSED;
                }
                else
                {
                    m_code = ERR_LOAD_NEG_UNKNOWN;
                }
            }
            else // means that the code is unexpected
            {
                m_code = ERR_LOAD_POS_UNKNOWN;
            }
        }

        /// <summary>
        /// Code 0 returns only the context text. Any other code gets a cause line, which is the web
        /// text for the 1000 range, the caching text for ERR_CACHE and the context text otherwise,
        /// followed by a line carrying the code.
        /// </summary>
        public static string GetErrorMessage(int code, i18nBootKey contextKey)
        {
            if (code == ERR_NONE)
            {
                return GameSingleton.GetBootText(contextKey.ToString());
            }
            else
            {
                string cause;
                if (code >= ERR_WEBREQUEST && code < ERR_LOAD)
                {
                    cause = GameSingleton.GetBootText(i18nBootKey.MSG_BNDL_WEB_ERROR.ToString());
                }
                else if (code == ERR_CACHE)
                {
                    cause = GameSingleton.GetBootText(i18nBootKey.MSG_BNDL_CACHING_ERROR.ToString());
                }
                else
                {
                    cause = GameSingleton.GetBootText(contextKey.ToString());
                }

                string details = GameSingleton.GetBootText(i18nBootKey.ERROR_CODE.ToString(), code);
                return string.Format("{0}\n{1}", cause, details);
            }
        }

        /// <summary>
        /// Only the web and load ranges can be recoverable, judged by the HTTP status recovered
        /// from the offset: 1408 gives 408 and true, 2503 gives 503 and false, and 1011 gives 11
        /// and false.
        /// </summary>
        public static bool IsRecoverable(int code)
        {
            if (code >= ERR_WEBREQUEST && code < ERR_LOAD)
            {
                int httpCode = code - ERR_WEBREQUEST;
                return IsHttpCodeRecoverable(httpCode);
            }
            else if (code >= ERR_LOAD && code < ERR_MAX)
            {
                int httpCode = code - ERR_LOAD;
                return IsHttpCodeRecoverable(httpCode);
            }
            return false;
        }

        private static bool IsHttpCodeRecoverable(int httpCode)
        {
            // These 4xx statuses are checked first because the range tests below would otherwise
            // reject them.
            switch (httpCode)
            {
                case 408: // request timeout
                case 429: // too many requests
                case 499: // client closed request
                    return true;
            }
            if (httpCode < 100)
            {
                return false; // this is an internal web request error
            }
            else if (httpCode < 400)
            {
                return true; // normal (access) or redirection
            }
            // 4xx client errors
            // 5xx server error
            return false;
        }

        /// <summary>
        /// Lets the struct be passed directly to GetErrorMessage and IsRecoverable, which take an
        /// int.
        /// </summary>
        public static implicit operator int(AssetBundleLoadErrorCode e)
        {
            return e.m_code;
        }
    }
}
