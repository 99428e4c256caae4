// Stand-ins for the smaller plug-ins: BestHTTP (HTTPRequest over HttpClient, callback on the main loop), Pushwoosh (push
// notifications: logged only), SteamManager (Steam is not running: Initialized false), Google Play Games / Gms types the
// bundled plug-in files refer to (sign-in never happens), UnityStandardAssets.ImageEffects.BlurOptimized (inert effect),
// RestSharp.Contrib.HttpUtility.HtmlDecode, and the TMPro / UnityEngine.UI.Extensions namespaces (inert text/line graphics).
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

namespace BestHTTP
{
    public enum HTTPMethods : byte { Get, Head, Post, Put, Delete, Patch, Merge, Options }

    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

    public enum HTTPRequestStates { Initial, Queued, Processing, Finished, Error, Aborted, ConnectionTimedOut, TimedOut }

    public class HTTPResponse
    {
        readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> m_headers =
            new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>(StringComparer.OrdinalIgnoreCase);

        internal HTTPResponse(int statusCode, string message, byte[] data) { StatusCode = statusCode; Message = message; Data = data ?? new byte[0]; }

        internal void AddHeader(string name, System.Collections.Generic.IEnumerable<string> values)
        {
            System.Collections.Generic.List<string> list;
            if (!m_headers.TryGetValue(name, out list)) m_headers[name] = list = new System.Collections.Generic.List<string>();
            list.AddRange(values);
        }

        public System.Collections.Generic.List<string> GetHeaderValues(string name)
        {
            System.Collections.Generic.List<string> list;
            return m_headers.TryGetValue(name, out list) ? list : null;
        }

        public string GetFirstHeaderValue(string name)
        {
            var list = GetHeaderValues(name);
            return list == null || list.Count == 0 ? null : list[0];
        }

        public bool HasHeader(string name) { return m_headers.ContainsKey(name); }
        public int StatusCode { get; private set; }
        public string Message { get; private set; }
        public byte[] Data { get; private set; }
        public bool IsSuccess { get { return StatusCode >= 200 && StatusCode < 300 || StatusCode == 304; } }
        public string DataAsText { get { return System.Text.Encoding.UTF8.GetString(Data); } }

        public Texture2D DataAsTexture2D
        {
            get { var t = new Texture2D(2, 2); t.LoadImage(Data); return t; }
        }
    }

    /// <summary>Sends with HttpClient; the callback runs on the engine loop (next frame), as BestHTTP calls back on Unity's thread.</summary>
    public class HTTPRequest
    {
        static readonly HttpClient s_client = new HttpClient();
        readonly System.Collections.Generic.Dictionary<string, string> m_headers = new System.Collections.Generic.Dictionary<string, string>();

        public HTTPRequest(Uri uri) : this(uri, HTTPMethods.Get, null) { }
        public HTTPRequest(Uri uri, OnRequestFinishedDelegate callback) : this(uri, HTTPMethods.Get, callback) { }
        public HTTPRequest(Uri uri, HTTPMethods methodType) : this(uri, methodType, null) { }
        public HTTPRequest(Uri uri, HTTPMethods methodType, OnRequestFinishedDelegate callback) { Uri = uri; MethodType = methodType; Callback = callback; State = HTTPRequestStates.Initial; }

        public Uri Uri { get; set; }
        public HTTPMethods MethodType { get; set; }
        public OnRequestFinishedDelegate Callback { get; set; }
        public byte[] RawData { get; set; }
        public HTTPRequestStates State { get; private set; }
        public HTTPResponse Response { get; private set; }
        public Exception Exception { get; private set; }
        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(60);
        public bool IsDone { get { return State >= HTTPRequestStates.Finished; } }

        /// <summary>
        /// Replaces any earlier value for the same name, unlike BestHTTP, where AddHeader appends a
        /// further value and SetHeader replaces.
        /// </summary>
        public void AddHeader(string name, string value) { m_headers[name] = value; }
        public void SetHeader(string name, string value) { m_headers[name] = value; }
        public void AddField(string name, string value) { RawData = System.Text.Encoding.UTF8.GetBytes((RawData == null ? "" : System.Text.Encoding.UTF8.GetString(RawData) + "&") + Uri.EscapeDataString(name) + "=" + Uri.EscapeDataString(value ?? "")); }

        public HTTPRequest Send()
        {
            State = HTTPRequestStates.Processing;
            Task.Run(async () =>
            {
                HTTPResponse response = null;
                try
                {
                    using (var msg = new HttpRequestMessage(new HttpMethod(MethodType.ToString().ToUpperInvariant()), Uri))
                    {
                        if (RawData != null) msg.Content = new ByteArrayContent(RawData);
                        foreach (var h in m_headers)
                            if (!msg.Headers.TryAddWithoutValidation(h.Key, h.Value) && msg.Content != null) msg.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        using (var cts = new System.Threading.CancellationTokenSource(Timeout))
                        using (var resp = await s_client.SendAsync(msg, cts.Token).ConfigureAwait(false))
                        {
                            var data = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                            response = new HTTPResponse((int)resp.StatusCode, resp.ReasonPhrase, data);
                            foreach (var h in resp.Headers) response.AddHeader(h.Key, h.Value);
                            foreach (var h in resp.Content.Headers) response.AddHeader(h.Key, h.Value);
                        }
                    }
                }
                catch (Exception e) { Exception = e; }
                EngineLoop.Post(() =>
                {
                    Response = response;
                    State = response != null ? HTTPRequestStates.Finished : HTTPRequestStates.Error;
                    if (Callback != null) Callback(this, response);
                });
            });
            return this;
        }

        /// <summary>
        /// Only changes State here; the request still runs to completion, the callback still fires,
        /// and State is then overwritten with Finished or Error, unlike BestHTTP, which stops the
        /// connection and reports Aborted.
        /// </summary>
        public void Abort() { State = HTTPRequestStates.Aborted; }
    }
}

/// <summary>Push notifications: nothing is registered; calls are logged.</summary>
public class Pushwoosh : MonoBehaviour
{
    static Pushwoosh s_instance;

    public static Pushwoosh Instance
    {
        get
        {
            if (s_instance == null) s_instance = new GameObject("Pushwoosh").AddComponent<Pushwoosh>();
            return s_instance;
        }
    }

    public static string ApplicationCode { get; set; }
    public string HWID { get { return SystemInfo.deviceUniqueIdentifier; } }
    public string PushToken { get { return string.Empty; } }

    public event Action<string> OnRegisteredForPushNotifications;
    public event Action<string> OnFailedToRegisteredForPushNotifications;
    public event Action<string> OnPushNotificationsReceived;

    /// <summary>
    /// Fails at once and synchronously on the caller's thread with a fixed message, rather than
    /// after an attempt at platform registration.
    /// </summary>
    public virtual void RegisterForPushNotifications() { var h = OnFailedToRegisteredForPushNotifications; if (h != null) h("Push notifications are not available"); }
    public virtual void UnregisterForPushNotifications() { }
    public virtual void SetUserId(string userId) { }
    public virtual void PostEvent(string eventId, System.Collections.Generic.IDictionary<string, object> attributes) { }
    public virtual void SendPurchase(string productId, double price, string currency) { Debug.Log("[Pushwoosh] purchase " + productId + " " + price + " " + currency); }
    public virtual void SetStringTag(string tagName, string tagValue) { }
    public virtual void SetIntTag(string tagName, int tagValue) { }

    void Awake() { if (s_instance == null) s_instance = this; } // the scene's push object (a platform's subclass)
    void OnDestroy() { if (s_instance == this) s_instance = null; }
}

/// <summary>The Steamworks wrapper: Steam is not running here.</summary>
public class SteamManager : MonoBehaviour
{
    static SteamManager s_instance;

    public static SteamManager Instance
    {
        get
        {
            if (s_instance == null) s_instance = new GameObject("SteamManager").AddComponent<SteamManager>();
            return s_instance;
        }
    }

    public static bool Initialized { get { return false; } }
    public ulong SteamId { get { return 0UL; } }

    void OnDestroy() { if (s_instance == this) s_instance = null; }
}

namespace UnityStandardAssets.ImageEffects
{
    public class PostEffectsBase : MonoBehaviour
    {
        protected bool supportHDRTextures = true;
        protected bool isSupported = true;
        public virtual bool CheckResources() { return isSupported; }
        /// <summary>
        /// No shader support check happens here: any given material is reused whatever its shader,
        /// and otherwise a new one is built from s, whereas the Standard Assets version returns the
        /// old material only when it already uses a supported s.
        /// </summary>
        protected Material CheckShaderAndCreateMaterial(Shader s, Material m2Create) { return m2Create ?? new Material(s); }
        protected void ReportAutoDisable() { }
        protected virtual void Start() { CheckResources(); }
    }

    /// <summary>Blur camera effect: keeps its settings, renders nothing.</summary>
    public class BlurOptimized : PostEffectsBase
    {
        public enum BlurType { StandardGauss = 0, SgxGauss = 1 }
        [Range(0, 2)] public int downsample = 1;
        [Range(0.0f, 10.0f)] public float blurSize = 3.0f;
        [Range(1, 4)] public int blurIterations = 2;
        public BlurType blurType = BlurType.StandardGauss;
        public Shader blurShader;
    }
}

namespace RestSharp.Contrib
{
    public sealed class HttpUtility
    {
        public static string HtmlDecode(string s) { return WebUtility.HtmlDecode(s); }
        public static string HtmlEncode(string s) { return WebUtility.HtmlEncode(s); }
        public static string UrlEncode(string str) { return WebUtility.UrlEncode(str); }
        public static string UrlDecode(string str) { return WebUtility.UrlDecode(str); }
    }
}

namespace GooglePlayGames
{
    /// <summary>Google Play Games: never signed in on this platform.</summary>
    public class PlayGamesPlatform
    {
        static readonly PlayGamesPlatform s_instance = new PlayGamesPlatform();
        public static PlayGamesPlatform Instance { get { return s_instance; } }
        public static bool DebugLogEnabled { get; set; }
        public static PlayGamesPlatform Activate() { return s_instance; }
        public bool IsAuthenticated() { return false; }
        /// <summary>
        /// The callback gets false immediately and synchronously, while the real plug-in reports
        /// the result later, once the sign-in attempt ends.
        /// </summary>
        public void Authenticate(Action<bool> callback) { if (callback != null) callback(false); }
        public void SignOut() { }
        public string GetUserId() { return "0"; }
        public string GetUserDisplayName() { return string.Empty; }
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes
    {
        SuccessCached = -1, Success = 0, ServiceMissing = 1, ServiceVersionUpdateRequired = 2, ServiceDisabled = 3, SignInRequired = 4,
        InvalidAccount = 5, ResolutionRequired = 6, NetworkError = 7, InternalError = 8, ServiceInvalid = 9, DeveloperError = 10,
        LicenseCheckFailed = 11, Error = 13, Interrupted = 14, Timeout = 15, Canceled = 16, ApiNotConnected = 17, AuthApiInvalidCredentials = 3000,
        AuthApiAccessForbidden = 3001, AuthApiClientError = 3002, AuthApiServerError = 3003, AuthTokenError = 3004, AuthUrlResolution = 3005
    }

    public enum ResponseStatus { Success = 1, SuccessWithStale = 2, LicenseCheckFailed = -1, InternalError = -2, NotAuthorized = -3, VersionUpdateRequired = -4, Timeout = -5 }

    public class PlayerStats
    {
        public bool Valid { get; set; }
        public int NumberOfPurchases { get; set; }
        public float AvgSessonLength { get; set; }
        public int DaysSinceLastPlayed { get; set; }
        public int NumberOfSessions { get; set; }
        public float SessPercentile { get; set; }
        public float SpendPercentile { get; set; }
        public float SpendProbability { get; set; }
        public float ChurnProbability { get; set; }
    }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent
    {
        string Id { get; }
        string Name { get; }
        string Description { get; }
        string ImageUrl { get; }
        ulong CurrentCount { get; }
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation
    {
        public enum InvType { RealTime, TurnBased, Unknown }
        public InvType InvitationType { get; set; }
        public string InvitationId { get; set; }
        public int Variant { get; set; }
    }

    public class TurnBasedMatch
    {
        public string MatchId { get; set; }
        public byte[] Data { get; set; }
        public bool CanRematch { get; set; }
        public string SelfParticipantId { get; set; }
    }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public struct EndpointDetails
    {
        public EndpointDetails(string endpointId, string name, string serviceId) { EndpointId = endpointId; Name = name; ServiceId = serviceId; }
        public string EndpointId { get; private set; }
        public string Name { get; private set; }
        public string ServiceId { get; private set; }
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    public sealed class PlatformConfiguration : IDisposable
    {
        public IntPtr AsPointer() { return IntPtr.Zero; }
        public void Dispose() { }
    }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class GoogleApiClient { }

    public class Status
    {
        public int getStatusCode() { return (int)GooglePlayGames.BasicApi.CommonStatusCodes.ApiNotConnected; }
        public bool isSuccess() { return false; }
    }

    public class PendingResult<R>
    {
        public R await() { return default(R); }
        public bool isCanceled() { return false; }
        public void cancel() { }
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class PlayerStats
    {
        public float getAverageSessionLength() { return 0f; }
        public int getDaysSinceLastPlayed() { return -1; }
        public int getNumberOfPurchases() { return 0; }
        public int getNumberOfSessions() { return 0; }
    }

    public class Stats_LoadPlayerStatsResultObject { }
}

namespace TMPro
{
    public enum TextAlignmentOptions { TopLeft = 257, Top = 258, TopRight = 260, Left = 513, Center = 514, Right = 516, BottomLeft = 1025, Bottom = 1026, BottomRight = 1028 }

    /// <summary>TextMesh Pro UI text: keeps its text and settings like UI.Text, draws nothing.</summary>
    public class TMP_Text : UnityEngine.UI.MaskableGraphic
    {
        [SerializeField] protected string m_text = string.Empty;
        public virtual string text { get { return m_text; } set { m_text = value ?? string.Empty; SetVerticesDirty(); } }
        public float fontSize { get; set; } = 36f;
        public bool enableAutoSizing { get; set; }
        public TextAlignmentOptions alignment { get; set; } = TextAlignmentOptions.TopLeft;
        public bool richText { get; set; } = true;
        public void SetText(string text) { this.text = text; }
    }

    public class TextMeshProUGUI : TMP_Text { }
}

namespace UnityEngine.UI.Extensions
{
    /// <summary>UI line drawn through points: keeps its points, draws nothing.</summary>
    public class UILineRenderer : MaskableGraphic
    {
        [SerializeField] Vector2[] m_points = new Vector2[0];
        public Vector2[] Points { get { return m_points; } set { m_points = value ?? new Vector2[0]; SetVerticesDirty(); } }
        public float LineThickness { get; set; } = 2f;
    }
}
