// Stand-in server (not the game's servers): the HTTP side on 127.0.0.1 — the service-address JSON the
// client's servers.conf names (UrlsConf), the current version text, the asset bundles of a folder, the
// Haapi CMS news lists, and a plain page for every web address.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public sealed class HttpService : IDisposable
    {
        private readonly Settings m_settings;
        private readonly HttpListener m_listener = new HttpListener();

        public HttpService(Settings settings)
        {
            m_settings = settings;
            m_listener.Prefixes.Add(string.Format("http://{0}:{1}/", settings.Host, settings.HttpPort));
        }

        public void Start()
        {
            m_listener.Start();
            new Thread(Loop) { IsBackground = true, Name = "HttpService" }.Start();
        }

        private void Loop()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Console.WriteLine("[HttpService] {0}: {1}", context.Request.Url, e.Message);
                    try
                    {
                        context.Response.StatusCode = 500;
                    }
                    catch (ObjectDisposedException)
                    {
                        // the client went away during the answer (a download cut short): nothing more to send
                        continue;
                    }
                }
                context.Response.Close();
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            if (path == "/services")
                Write(context, "application/json", Urls().ToString());
            else if (path == "/version")
                Write(context, "text/plain", m_settings.Version);
            else if (WebShop.Serves(path))
                WebShop.Answer(context, m_settings);
            else if (path.EndsWith("/Account/CreateGuest", StringComparison.Ordinal))
                Write(context, "application/json", Guests.Create(m_settings));
            else if (path.StartsWith("/haapi/", StringComparison.Ordinal))
            {
                // the asked template's items (the news file lists them by template key), one page of them, their count in X-Total
                var news = File.Exists(m_settings.NewsFile) ? JObject.Parse(File.ReadAllText(m_settings.NewsFile)) : new JObject();
                var items = news[context.Request.QueryString["template_key"] ?? string.Empty] as JArray ?? new JArray();
                int page, count;
                if (!int.TryParse(context.Request.QueryString["page"], out page) || page < 1)
                    page = 1;
                if (!int.TryParse(context.Request.QueryString["count"], out count) || count < 1)
                    count = items.Count;
                context.Response.AddHeader("X-Total", items.Count.ToString());
                Write(context, "application/json", new JArray(items.Skip((page - 1) * count).Take(count)).ToString());
            }
            else if (path.StartsWith("/bundles/", StringComparison.Ordinal))
            {
                var file = Path.GetFullPath(Path.Combine(m_settings.BundlesFolder, Uri.UnescapeDataString(path.Substring("/bundles/".Length))));
                if (!file.StartsWith(m_settings.BundlesFolder, StringComparison.Ordinal) || !(File.Exists(file) || Directory.Exists(file)))
                {
                    context.Response.StatusCode = 404;
                    return;
                }
                // a bundle is shipped as a folder of readable assets and sent as a zip of it
                var bytes = File.Exists(file) ? File.ReadAllBytes(file) : Zip(file);
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            else if (path.StartsWith("/web/", StringComparison.Ordinal))
                Write(context, "text/plain", "stand-in page " + path);
            else
                context.Response.StatusCode = 404;
        }

        /// <summary>The client's UrlsConf: every web address points at /web/ here, the rest at this server;
        /// "${dyn.ip}" is the client's own word for the host it asked.</summary>
        private JObject Urls()
        {
            var root = string.Format("http://${{dyn.ip}}:{0}/", m_settings.HttpPort);
            var urls = new JObject();
            foreach (var property in typeof(UrlsConf).GetProperties().Where(p => p.PropertyType == typeof(string)))
                urls[property.Name] = root + "web/" + property.Name + "/{0}";
            urls["HaapiUrl"] = root + "haapi/";
            urls["ShopArticleUrl"] = root + "web/ShopArticleUrl/{0}/{1}?nickname={2}"; // language, article id, nickname
            urls["BundlesUrl"] = root + "bundles/";
            urls["CurrentVersionUrl"] = root + "version";
            urls["ServerProfile"] = BuildProfile.dev.ToString();
            urls["Server"] = new JObject { { "Host", "${dyn.ip}" }, { "Port", m_settings.GamePort } };
            urls["Chat"] = new JObject
            {
                { "Host", "${dyn.ip}" }, { "Port", m_settings.ChatPort },
                { "ServiceName", m_settings.ChatServiceName }, { "ServiceVersion", m_settings.Version }
            };
            return urls;
        }

        private static byte[] Zip(string folder)
        {
            var buffer = new MemoryStream();
            using (var zip = new ZipArchive(buffer, ZipArchiveMode.Create, true))
                foreach (var file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                    zip.CreateEntryFromFile(file, Path.GetRelativePath(folder, file).Replace('\\', '/'));
            return buffer.ToArray();
        }

        private static void Write(HttpListenerContext context, string type, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            context.Response.ContentType = type;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            m_listener.Close();
        }
    }
}
