// Stand-in for UnityEngine.Networking (UnityWebRequest, DownloadHandler*, UploadHandler*), WWW/WWWForm and AssetBundle
// (Unity engine). Requests do real HTTP over HttpClient (file:// URLs read the file); an asset bundle is a zip archive of asset
// files (or a folder) - text assets load from its entries, ScriptableObjects from JSON entries of their serialized fields,
// prefabs load as blank placeholder GameObjects.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine.Networking;

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        protected readonly MemoryStream m_buffer = new MemoryStream();
        internal bool m_done;

        public bool isDone { get { return m_done; } }
        public byte[] data { get { return GetData(); } }
        public string text { get { return GetText(); } }

        protected virtual byte[] GetData() { lock (m_buffer) return m_buffer.ToArray(); }

        protected virtual string GetText()
        {
            var d = GetData();
            if (d == null) return null;
            if (d.Length >= 3 && d[0] == 0xEF && d[1] == 0xBB && d[2] == 0xBF) return Encoding.UTF8.GetString(d, 3, d.Length - 3);
            return Encoding.UTF8.GetString(d);
        }

        protected virtual bool ReceiveData(byte[] data, int dataLength) { lock (m_buffer) m_buffer.Write(data, 0, dataLength); return true; }
        protected virtual void CompleteContent() { }
        protected virtual float GetProgress() { return m_done ? 1f : 0f; }

        internal void Receive(byte[] data, int length) { ReceiveData(data, length); }
        internal void Complete() { m_done = true; CompleteContent(); }
        internal long Length { get { lock (m_buffer) return m_buffer.Length; } }

        public virtual void Dispose() { }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        public DownloadHandlerBuffer() { }
        public static string GetContent(UnityWebRequest www) { return www.downloadHandler == null ? null : www.downloadHandler.text; }
    }

    public sealed class DownloadHandlerFile : DownloadHandler
    {
        readonly string m_path;
        public DownloadHandlerFile(string path) { m_path = path; }
        /// <summary>
        /// This stub stores removeFileOnAbort but never reads it, so an aborted request leaves no
        /// file to remove; in Unity, setting it deletes the partially written file on abort.
        /// </summary>
        public bool removeFileOnAbort { get; set; }
        /// <summary>
        /// The file is written only once, after the whole body has been buffered in memory; Unity's
        /// DownloadHandlerFile writes to disk as data arrives.
        /// </summary>
        protected override void CompleteContent()
        {
            var dir = Path.GetDirectoryName(m_path);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllBytes(m_path, GetData());
        }
    }

    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        Texture2D m_texture;
        public DownloadHandlerTexture() { }
        /// <summary>
        /// The readable flag is ignored here and the texture always stays readable; Unity makes the
        /// downloaded texture non-readable when false is passed.
        /// </summary>
        public DownloadHandlerTexture(bool readable) { }
        public Texture2D texture { get { if (m_texture == null) { m_texture = new Texture2D(2, 2); m_texture.LoadImage(GetData()); } return m_texture; } }
        public static Texture2D GetContent(UnityWebRequest www) { var h = www.downloadHandler as DownloadHandlerTexture; return h == null ? null : h.texture; }
    }

    public sealed class DownloadHandlerAssetBundle : DownloadHandler
    {
        readonly string m_url;
        readonly Hash128 m_hash;
        readonly uint m_version;
        readonly bool m_hasHash;
        AssetBundle m_bundle;

        /// <summary>
        /// This stub ignores every crc argument, so no checksum is ever verified; Unity fails the
        /// request when a nonzero crc does not match the downloaded bundle.
        /// </summary>
        public DownloadHandlerAssetBundle(string url, uint crc) { m_url = url; }
        public DownloadHandlerAssetBundle(string url, uint version, uint crc) { m_url = url; m_version = version; }
        public DownloadHandlerAssetBundle(string url, Hash128 hash, uint crc) { m_url = url; m_hash = hash; m_hasHash = true; }

        protected override void CompleteContent()
        {
            if (m_hasHash) Caching.MarkCached(m_url, m_hash);
            else if (m_version != 0) Caching.MarkCached(m_url, m_version);
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (m_bundle == null && m_done) m_bundle = AssetBundle.FromBytes(Path.GetFileNameWithoutExtension(new Uri(m_url, UriKind.RelativeOrAbsolute).IsAbsoluteUri ? new Uri(m_url).LocalPath : m_url), GetData());
                return m_bundle;
            }
        }

        public static AssetBundle GetContent(UnityWebRequest www)
        {
            var h = www.downloadHandler as DownloadHandlerAssetBundle;
            return h == null ? null : h.assetBundle;
        }
    }

    public class UploadHandler : IDisposable
    {
        internal byte[] m_data;
        public byte[] data { get { return m_data; } }
        public string contentType { get; set; }
        /// <summary>
        /// Upload progress is fixed at 1 in this stub, whereas Unity reports the fraction actually
        /// sent.
        /// </summary>
        public float progress { get { return 1f; } }
        public virtual void Dispose() { }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { m_data = data; }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequest m_request;
        public UnityWebRequest webRequest { get { return m_request; } }
        protected override bool IsDoneNow() { return m_request.isDone; }
    }

    public interface IMultipartFormSection
    {
        string sectionName { get; }
        byte[] sectionData { get; }
        string fileName { get; }
        string contentType { get; }
    }

    /// <summary>Real HTTP over HttpClient (file:// reads the file); the result is polled through isDone as in Unity.</summary>
    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET", kHttpVerbHEAD = "HEAD", kHttpVerbPOST = "POST", kHttpVerbPUT = "PUT", kHttpVerbCREATE = "CREATE", kHttpVerbDELETE = "DELETE";

        static readonly HttpClient s_client = new HttpClient();
        readonly Dictionary<string, string> m_requestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, string> m_responseHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        CancellationTokenSource m_cancel;
        Task m_task;
        volatile bool m_isDone;
        volatile string m_error;
        long m_responseCode;
        bool m_sent;

        public UnityWebRequest() { method = kHttpVerbGET; disposeDownloadHandlerOnDispose = true; disposeUploadHandlerOnDispose = true; }
        public UnityWebRequest(string url) : this() { this.url = url; }
        public UnityWebRequest(string url, string method) : this() { this.url = url; this.method = method; }
        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler) : this(url, method)
        {
            this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public Uri uri { get { return new Uri(url); } set { url = value.ToString(); } }
        public string method { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; }
        public bool disposeUploadHandlerOnDispose { get; set; }
        /// <summary>
        /// This stub stores redirectLimit, chunkedTransfer and useHttpContinue but never applies
        /// them to the HttpClient request; Unity honours redirectLimit when following redirects.
        /// </summary>
        public int redirectLimit { get; set; } = 32;
        public int timeout { get; set; }
        public bool chunkedTransfer { get; set; }
        public bool useHttpContinue { get; set; } = true;
        public bool isDone { get { return m_isDone; } }
        /// <summary>A system error (no connection, timeout, abort...); an HTTP error status is not one (see responseCode).</summary>
        public bool isError { get { return m_error != null; } }
        public bool isNetworkError { get { return m_error != null && m_responseCode == 0; } }
        public bool isHttpError { get { return m_responseCode >= 400; } }
        public bool isModifiable { get { return !m_sent; } }
        public string error { get { return m_error; } }
        public long responseCode { get { return Interlocked.Read(ref m_responseCode); } }
        /// <summary>
        /// Both progress values jump from -1 to 0.5 on send and to 1 when done; Unity reports the
        /// real fraction transferred in between.
        /// </summary>
        public float downloadProgress { get { return m_isDone ? 1f : m_sent ? 0.5f : -1f; } }
        public float uploadProgress { get { return m_isDone ? 1f : m_sent ? 0.5f : -1f; } }
        public ulong downloadedBytes { get { return downloadHandler == null ? 0UL : (ulong)downloadHandler.Length; } }
        /// <summary>
        /// Uploaded bytes read as 0 until the request finishes, then as the full body length; Unity
        /// counts bytes as they are sent.
        /// </summary>
        public ulong uploadedBytes { get { return uploadHandler == null || uploadHandler.data == null || !m_isDone ? 0UL : (ulong)uploadHandler.data.Length; } }

        public void SetRequestHeader(string name, string value) { m_requestHeaders[name] = value; }
        public string GetRequestHeader(string name) { string v; return m_requestHeaders.TryGetValue(name, out v) ? v : null; }
        public string GetResponseHeader(string name) { lock (this) { string v; return m_responseHeaders.TryGetValue(name, out v) ? v : null; } }
        public Dictionary<string, string> GetResponseHeaders() { lock (this) return new Dictionary<string, string>(m_responseHeaders); }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null); }
        public static UnityWebRequest Head(string uri) { return new UnityWebRequest(uri, kHttpVerbHEAD); }
        public static UnityWebRequest Delete(string uri) { return new UnityWebRequest(uri, kHttpVerbDELETE); }

        public static UnityWebRequest Put(string uri, byte[] bodyData) { return new UnityWebRequest(uri, kHttpVerbPUT, new DownloadHandlerBuffer(), new UploadHandlerRaw(bodyData)); }
        public static UnityWebRequest Put(string uri, string bodyData) { return Put(uri, Encoding.UTF8.GetBytes(bodyData)); }

        public static UnityWebRequest Post(string uri, string postData)
        {
            var body = Encoding.UTF8.GetBytes(WWWTranscoder.URLEncode(postData ?? string.Empty));
            return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(body) { contentType = "application/x-www-form-urlencoded" });
        }

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            var r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(formData.data) { contentType = formData.headers["Content-Type"] });
            return r;
        }

        public static UnityWebRequest Post(string uri, Dictionary<string, string> formFields)
        {
            var form = new WWWForm();
            foreach (var kv in formFields) form.AddField(kv.Key, kv.Value);
            return Post(uri, form);
        }

        public static UnityWebRequest GetTexture(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerTexture(), null); }
        /// <summary>
        /// The nonReadable flag is dropped here, unlike Unity, where true yields a texture without
        /// CPU-side pixel data.
        /// </summary>
        public static UnityWebRequest GetTexture(string uri, bool nonReadable) { return GetTexture(uri); }
        public static UnityWebRequest GetAssetBundle(string uri) { return GetAssetBundle(uri, 0u); }
        public static UnityWebRequest GetAssetBundle(string uri, uint crc) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerAssetBundle(uri, crc), null); }
        public static UnityWebRequest GetAssetBundle(string uri, uint version, uint crc) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerAssetBundle(uri, version, crc), null); }
        public static UnityWebRequest GetAssetBundle(string uri, Hash128 hash, uint crc) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerAssetBundle(uri, hash, crc), null); }

        public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? string.Empty); }
        public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s ?? string.Empty); }

        [Obsolete("Use SendWebRequest")]
        public AsyncOperation Send() { return SendWebRequest(); }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var op = new UnityWebRequestAsyncOperation { m_request = this };
            // A second send only logs an error and returns a fresh operation for the same request;
            // Unity throws InvalidOperationException instead.
            if (m_sent) { Debug.LogError("UnityWebRequest has already been sent"); return op; }
            m_sent = true;
            m_cancel = new CancellationTokenSource();
            if (timeout > 0) m_cancel.CancelAfter(TimeSpan.FromSeconds(timeout));
            m_task = Task.Run(() => RunAsync(m_cancel.Token));
            return op;
        }

        async Task RunAsync(CancellationToken token)
        {
            try
            {
                Uri target;
                if (!Uri.TryCreate(url, UriKind.Absolute, out target)) { Finish("Malformed URL", 0); return; }
                if (target.IsFile)
                {
                    var path = target.LocalPath;
                    if (!File.Exists(path)) { Finish("Cannot connect to destination host", 0); return; }
                    var bytes = File.ReadAllBytes(path);
                    if (downloadHandler != null) downloadHandler.Receive(bytes, bytes.Length);
                    Interlocked.Exchange(ref m_responseCode, 200);
                    Finish(null, 200);
                    return;
                }
                using (var msg = new HttpRequestMessage(new HttpMethod(method), target))
                {
                    if (uploadHandler != null && uploadHandler.data != null)
                    {
                        msg.Content = new ByteArrayContent(uploadHandler.data);
                        var ct = GetRequestHeader("Content-Type") ?? uploadHandler.contentType;
                        if (ct != null) msg.Content.Headers.TryAddWithoutValidation("Content-Type", ct);
                    }
                    foreach (var h in m_requestHeaders)
                    {
                        if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase)) continue;
                        if (!msg.Headers.TryAddWithoutValidation(h.Key, h.Value) && msg.Content != null) msg.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
                    using (var resp = await s_client.SendAsync(msg, HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait(false))
                    {
                        var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        foreach (var h in resp.Headers) headers[h.Key] = string.Join(", ", h.Value);
                        foreach (var h in resp.Content.Headers) headers[h.Key] = string.Join(", ", h.Value);
                        lock (this) m_responseHeaders = headers;
                        Interlocked.Exchange(ref m_responseCode, (long)resp.StatusCode);
                        if (downloadHandler != null && method != kHttpVerbHEAD)
                        {
                            using (var stream = await resp.Content.ReadAsStreamAsync().ConfigureAwait(false))
                            {
                                var buf = new byte[16384];
                                int n;
                                while ((n = await stream.ReadAsync(buf, 0, buf.Length, token).ConfigureAwait(false)) > 0) downloadHandler.Receive(buf, n);
                            }
                        }
                        int code = (int)resp.StatusCode;
                        m_statusLine = code + " " + resp.ReasonPhrase;
                        Finish(null, code);
                    }
                }
            }
            catch (OperationCanceledException) { Finish(m_aborted ? "Request aborted" : "Request timeout", 0); }
            catch (Exception e) { Finish(e.InnerException != null ? e.InnerException.Message : e.Message, 0); }
        }

        volatile bool m_aborted;
        volatile string m_statusLine;

        /// <summary>"404 Not Found" for an HTTP error status, else null (WWW reports it as its error).</summary>
        internal string HttpErrorLine { get { return responseCode >= 400 ? m_statusLine : null; } }

        void Finish(string error, long code)
        {
            if (code == 0) Interlocked.Exchange(ref m_responseCode, 0);
            m_error = error;
            if (downloadHandler != null && error == null && code < 400) { try { downloadHandler.Complete(); } catch (Exception e) { m_error = e.Message; } }
            m_isDone = true;
        }

        public void Abort()
        {
            if (!m_sent || m_isDone) return;
            m_aborted = true;
            m_cancel.Cancel();
        }

        public void Dispose()
        {
            if (disposeDownloadHandlerOnDispose && downloadHandler != null) downloadHandler.Dispose();
            if (disposeUploadHandlerOnDispose && uploadHandler != null) uploadHandler.Dispose();
            if (m_cancel != null && !m_isDone) m_cancel.Cancel();
        }
    }
}

namespace UnityEngine
{
    public static class WWWTranscoder
    {
        public static string URLEncode(string toEncode) { return Uri.EscapeDataString(toEncode ?? string.Empty).Replace("%20", "+"); }
        public static string URLDecode(string toDecode) { return Uri.UnescapeDataString((toDecode ?? string.Empty).Replace("+", " ")); }
    }

    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        /// <summary>
        /// Binary data is sent base64-encoded as an ordinary url-encoded field, and fileName and
        /// mimeType are ignored; Unity switches the form to multipart/form-data and sends the raw
        /// bytes as a file part.
        /// </summary>
        public void AddBinaryData(string fieldName, byte[] contents) { AddField(fieldName, Convert.ToBase64String(contents)); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) { AddBinaryData(fieldName, contents); }

        /// <summary>
        /// The content type here is always url-encoded, even after AddBinaryData, whereas Unity's
        /// form reports a multipart type with a boundary once binary data is added.
        /// </summary>
        public Dictionary<string, string> headers { get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; } }

        public byte[] data
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var kv in m_fields)
                {
                    if (sb.Length > 0) sb.Append('&');
                    sb.Append(WWWTranscoder.URLEncode(kv.Key)).Append('=').Append(WWWTranscoder.URLEncode(kv.Value));
                }
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }

    /// <summary>The old WWW over UnityWebRequest; yields until done.</summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly UnityWebRequest m_request;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            m_request = postData == null
                ? new UnityWebRequest(url, UnityWebRequest.kHttpVerbGET, new DownloadHandlerBuffer(), null)
                : new UnityWebRequest(url, UnityWebRequest.kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(postData));
            if (headers != null) foreach (var h in headers) m_request.SetRequestHeader(h.Key, h.Value);
            m_request.SendWebRequest();
        }

        /// <summary>
        /// Every overload ignores version, hash and crc and downloads afresh; Unity's
        /// LoadFromCacheOrDownload reuses a cached bundle when the version or hash matches.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url); }
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash) { return new WWW(url); }
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash, uint crc) { return new WWW(url); }
        public static string EscapeURL(string s) { return WWWTranscoder.URLEncode(s); }
        public static string UnEscapeURL(string s) { return WWWTranscoder.URLDecode(s); }

        public string url { get; private set; }
        public bool isDone { get { return m_request.isDone; } }
        public float progress { get { return m_request.downloadProgress < 0f ? 0f : m_request.downloadProgress; } }
        public float uploadProgress { get { return m_request.uploadProgress < 0f ? 0f : m_request.uploadProgress; } }
        public string error { get { return m_request.isDone ? m_request.error ?? m_request.HttpErrorLine : null; } }
        public byte[] bytes { get { return m_request.isDone && m_request.downloadHandler != null ? m_request.downloadHandler.data : new byte[0]; } }
        public string text { get { return m_request.isDone && m_request.downloadHandler != null ? m_request.downloadHandler.text : string.Empty; } }
        public int bytesDownloaded { get { return (int)m_request.downloadedBytes; } }
        public Dictionary<string, string> responseHeaders { get { return m_request.isDone ? m_request.GetResponseHeaders() : new Dictionary<string, string>(); } }

        public Texture2D texture
        {
            get { var t = new Texture2D(2, 2); t.LoadImage(bytes); return t; }
        }

        /// <summary>
        /// This stub returns the same readable texture as texture, unlike Unity, which gives a
        /// texture without CPU-readable pixels.
        /// </summary>
        public Texture2D textureNonReadable { get { return texture; } }
        public void LoadImageIntoTexture(Texture2D tex) { tex.LoadImage(bytes); }
        public AssetBundle assetBundle { get { return isDone && error == null ? AssetBundle.FromBytes(Path.GetFileNameWithoutExtension(url), bytes) : null; } }
        /// <summary>
        /// This stub decodes no audio: the clip is blank and carries only a name taken from the
        /// URL, whereas Unity builds the clip from the downloaded data.
        /// </summary>
        public AudioClip audioClip { get { return new AudioClip { name = Path.GetFileNameWithoutExtension(url) }; } }
        public AudioClip GetAudioClip(bool threeD) { return audioClip; }
        public AudioClip GetAudioClip(bool threeD, bool stream) { return audioClip; }

        public override bool keepWaiting { get { return !m_request.isDone; } }
        public void Dispose() { m_request.Dispose(); }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal Object m_asset;
        internal Object[] m_all = new Object[0];
        public Object asset { get { return m_asset; } }
        public Object[] allAssets { get { return m_all; } }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_bundle;
        public AssetBundle assetBundle { get { return m_bundle; } }
    }

    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, Hash128> m_hashes = new Dictionary<string, Hash128>();
        readonly Dictionary<string, string[]> m_deps = new Dictionary<string, string[]>();

        public void Add(string bundle, Hash128 hash, params string[] dependencies) { m_hashes[bundle] = hash; m_deps[bundle] = dependencies ?? new string[0]; }
        public string[] GetAllAssetBundles() { return new List<string>(m_hashes.Keys).ToArray(); }
        /// <summary>
        /// Variants are never recorded by this stub, so it always returns an empty array regardless
        /// of what was added.
        /// </summary>
        public string[] GetAllAssetBundlesWithVariant() { return new string[0]; }
        public Hash128 GetAssetBundleHash(string assetBundleName) { Hash128 h; m_hashes.TryGetValue(assetBundleName, out h); return h; }
        public string[] GetDirectDependencies(string assetBundleName) { string[] d; return m_deps.TryGetValue(assetBundleName, out d) ? d : new string[0]; }
        public string[] GetAllDependencies(string assetBundleName)
        {
            var all = new List<string>();
            var todo = new Stack<string>(GetDirectDependencies(assetBundleName));
            while (todo.Count > 0) { var b = todo.Pop(); if (all.Contains(b)) continue; all.Add(b); foreach (var d in GetDirectDependencies(b)) todo.Push(d); }
            return all.ToArray();
        }
    }

    /// <summary>An asset bundle: a zip archive (or folder) of asset files named by asset path or name.</summary>
    public class AssetBundle : Object
    {
        static readonly List<AssetBundle> s_loaded = new List<AssetBundle>();
        readonly Dictionary<string, byte[]> m_files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Object> m_loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        public AssetBundle() { }

        public bool isStreamedSceneAssetBundle { get { return false; } }
        public Object mainAsset { get { return null; } }

        internal static AssetBundle FromBytes(string name, byte[] data)
        {
            var b = new AssetBundle { name = name };
            // This stub accepts a second bundle with the same content and adds it to the loaded
            // list; Unity refuses to load a bundle whose files are already loaded, logging an
            // error and returning null.
            if (data != null && data.Length > 4 && data[0] == 0x50 && data[1] == 0x4B)
            {
                try
                {
                    using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                        foreach (var e in zip.Entries)
                        {
                            if (e.FullName.EndsWith("/")) continue;
                            using (var s = e.Open()) using (var ms = new MemoryStream()) { s.CopyTo(ms); b.m_files[e.FullName.Replace('\\', '/')] = ms.ToArray(); }
                        }
                }
                catch (InvalidDataException) { }
            }
            s_loaded.Add(b);
            return b;
        }

        static AssetBundle FromFolder(string name, string folder)
        {
            var b = new AssetBundle { name = name };
            foreach (var f in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                b.m_files[f.Substring(folder.Length).TrimStart('/', '\\').Replace('\\', '/')] = File.ReadAllBytes(f);
            s_loaded.Add(b);
            return b;
        }

        public static AssetBundle LoadFromFile(string path) { return LoadFromFile(path, 0u, 0UL); }
        public static AssetBundle LoadFromFile(string path, uint crc) { return LoadFromFile(path, crc, 0UL); }

        /// <summary>
        /// The crc and offset arguments are ignored here, so the whole file is read from its start
        /// with no checksum check, unlike Unity, which honours both.
        /// </summary>
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset)
        {
            if (Directory.Exists(path)) return FromFolder(Path.GetFileName(path), path);
            if (!File.Exists(path)) { Debug.LogError("Unable to open archive file: " + path); return null; }
            return FromBytes(Path.GetFileNameWithoutExtension(path), File.ReadAllBytes(path));
        }

        public static AssetBundle LoadFromMemory(byte[] binary) { return FromBytes("memory", binary); }
        public static AssetBundle LoadFromMemory(byte[] binary, uint crc) { return FromBytes("memory", binary); }

        /// <summary>
        /// These async loaders finish synchronously before returning, so the bundle is already
        /// available on the result; in Unity the operation completes on a later frame.
        /// </summary>
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { var r = new AssetBundleCreateRequest { m_bundle = LoadFromFile(path) }; r.Finish(); return r; }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc) { return LoadFromFileAsync(path); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { var r = new AssetBundleCreateRequest { m_bundle = LoadFromMemory(binary) }; r.Finish(); return r; }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary, uint crc) { return LoadFromMemoryAsync(binary); }

        public static AssetBundle[] GetAllLoadedAssetBundles() { s_loaded.RemoveAll(b => b.m_destroyed); return s_loaded.ToArray(); }
        public static void UnloadAllAssetBundles(bool unloadAllObjects) { foreach (var b in s_loaded.ToArray()) b.Unload(unloadAllObjects); }

        string Find(string name)
        {
            var n = (name ?? string.Empty).Replace('\\', '/');
            if (m_files.ContainsKey(n)) return n;
            var shortName = Path.GetFileNameWithoutExtension(n);
            foreach (var k in m_files.Keys)
                if (string.Equals(Path.GetFileNameWithoutExtension(k), shortName, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.GetFileName(k), Path.GetFileName(n), StringComparison.OrdinalIgnoreCase)) return k;
            return null;
        }

        public bool Contains(string name) { return Find(name) != null; }

        public string[] GetAllAssetNames() { return new List<string>(m_files.Keys).ToArray(); }
        /// <summary>
        /// This stub holds no scenes, so the list is always empty and isStreamedSceneAssetBundle is
        /// always false.
        /// </summary>
        public string[] GetAllScenePaths() { return new string[0]; }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }

        /// <summary>Text/bytes entries load as TextAsset, images as Texture2D/Sprite; GameObjects/components as placeholders.</summary>
        public Object LoadAsset(string name, Type type)
        {
            var key = type.FullName + "|" + name;
            Object o;
            if (m_loaded.TryGetValue(key, out o) && o) return o;
            var entry = Find(name);
            var shortName = Path.GetFileNameWithoutExtension(name ?? string.Empty);
            if (entry != null && AssetFiles.IsAsset(entry))
            {
                // one object per asset file, whatever type it is asked as
                if (!m_loaded.TryGetValue(entry, out o) || !o) o = AssetFiles.Load(shortName, m_files[entry], typeof(Object), LoadAsset);
                if (o != null) m_loaded[entry] = o;
                return o != null && type.IsInstanceOfType(o) ? o : null;
            }
            else if (entry != null && (type == typeof(TextAsset) || type == typeof(Object) && !IsImage(entry)))
                o = TextAsset.FromBytes(shortName, m_files[entry]);
            else if (entry != null && (type == typeof(Texture2D) || type == typeof(Texture) || type == typeof(Sprite) || type == typeof(Object)))
            {
                var tex = new Texture2D(2, 2) { name = shortName };
                tex.LoadImage(m_files[entry]);
                o = type == typeof(Sprite) ? (Object)Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f, 0.5f)) : tex;
            }
            else if (type == typeof(AssetBundleManifest)) o = AssetFiles.Manifest(shortName, entry == null ? null : m_files[entry]);
            else if (entry != null && (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
                && (o = AssetFiles.LoadPrefab(shortName, m_files[entry], type)) != null)
            {
            }
            else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
            {
                var go = GameObject.CreateAsset(shortName);
                o = type == typeof(GameObject) ? (Object)go : go.GetComponent(type);
            }
            else if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract && entry != null)
                o = SerializedJson.LoadScriptableObject(type, shortName, System.Text.Encoding.UTF8.GetString(m_files[entry]));
            if (o != null) m_loaded[key] = o;
            return o;
        }

        static bool IsImage(string entry)
        {
            var ext = Path.GetExtension(entry).ToLowerInvariant();
            return ext == ".png" || ext == ".jpg" || ext == ".jpeg";
        }

        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }

        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            var r = new AssetBundleRequest { m_asset = LoadAsset(name, type) };
            r.m_all = r.m_asset == null ? new Object[0] : new[] { r.m_asset };
            r.Finish();
            return r;
        }

        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
        public T[] LoadAllAssets<T>() where T : Object
        {
            var all = LoadAllAssets(typeof(T));
            var r = new T[all.Length];
            for (int i = 0; i < all.Length; i++) r[i] = (T)all[i];
            return r;
        }

        public Object[] LoadAllAssets(Type type)
        {
            var list = new List<Object>();
            foreach (var k in m_files.Keys)
            {
                var o = LoadAsset(k, type);
                if (o != null && type.IsInstanceOfType(o)) list.Add(o);
            }
            return list.ToArray();
        }

        public AssetBundleRequest LoadAllAssetsAsync() { return LoadAllAssetsAsync(typeof(Object)); }
        public AssetBundleRequest LoadAllAssetsAsync<T>() { return LoadAllAssetsAsync(typeof(T)); }

        public AssetBundleRequest LoadAllAssetsAsync(Type type)
        {
            var all = LoadAllAssets(type);
            var r = new AssetBundleRequest { m_all = all, m_asset = all.Length > 0 ? all[0] : null };
            r.Finish();
            return r;
        }

        /// <summary>
        /// Only the main asset comes back here; Unity also returns sub-assets such as the sprites
        /// inside a texture.
        /// </summary>
        public Object[] LoadAssetWithSubAssets(string name) { var o = LoadAsset(name); return o == null ? new Object[0] : new[] { o }; }
        public AssetBundleRequest LoadAssetWithSubAssetsAsync(string name, Type type) { return LoadAssetAsync(name, type); }

        /// <summary>
        /// The unloadAllLoadedObjects flag is ignored: this stub only forgets its cached objects
        /// and never destroys them, whereas Unity destroys every object loaded from the bundle when
        /// the flag is true.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            s_loaded.Remove(this);
            m_loaded.Clear();
            m_destroyed = true;
        }
    }
}
