/*
 * JSON model of a Steam user info response: a result string plus state, country, currency and
 * status parameters.
 */
using Newtonsoft.Json;

namespace Assets.Git.Kros3D.core.generic.Client.main.steam
{
    public class SteamUserInfo
    {
        [JsonProperty("response")]
        public Response_ response;

        /// <summary>
        /// The result check is case-sensitive, and a missing response gives false.
        /// </summary>
        public bool Success => response != null && "OK".Equals(response.result);

        /// <summary>
        /// Result and Params dereference response directly, so check Success first.
        /// </summary>
        public string Result => response.result;

        public Params_ Params => response.Params;

        public class Response_
        {
            public string result;
            [JsonProperty("params")]
            public Params_ Params;
        }

        public class Params_
        {
            [JsonProperty("state")]
            public string State;
            [JsonProperty("country")]
            public string Country;
            [JsonProperty("currency")]
            public string Currency;
            [JsonProperty("status")]
            public string Status;
        }
    }
}
