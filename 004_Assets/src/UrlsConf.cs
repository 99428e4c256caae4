/*
 * Holds the web service URLs and the game and chat server endpoints of one configuration, shaped
 * for Newtonsoft JSON. WithDynHost puts a given host in place of the "${dyn.ip}" placeholder in
 * every URL and in both server hosts, then passes each result through BuildInfoHelper.FormatURL.
 * The nested ServerData turns a host and port into Spin NetworkSettings.
 */
using System.Collections.Generic;
using System.Globalization;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Spin.Connector.Network;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

public class UrlsConf
{
    public string HaapiUrl
    {
        get;
        set;
    }
    public string BundlesUrl
    {
        get;
        set;
    }
    public string PelnerixShopUrl
    {
        get;
        set;
    }
    public string ShopArticleUrl
    {
        get;
        set;
    }
    public string GCSUrl
    {
        get;
        set;
    }
    public string ManageAccountUrl
    {
        get;
        set;
    }
    public string CreateAccountUrl
    {
        get;
        set;
    }
    public string LostPasswordUrl
    {
        get;
        set;
    }
    public string DownloadKrosmagaUrl
    {
        get;
        set;
    }
    public string CurrentVersionUrl
    {
        get;
        set;
    }
    /// <summary>
    /// StringEnumConverter reads and writes the profile as its enum name instead of its number.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public BuildProfile ServerProfile
    {
        get;
        set;
    }
    public ServerData Server
    {
        get;
        set;
    }
    public ChatServerData Chat
    {
        get;
        set;
    }

    /// <summary>
    /// Server, Chat and every URL must be non-null, because each value is passed to string.Replace.
    /// A second call finds no placeholder left, so only FormatURL is applied again.
    /// </summary>
    public void WithDynHost(string serviceAddressProviderHost)
    {
        Server.Host = ReplaceDynHost(Server.Host, serviceAddressProviderHost);
        Chat.Host = ReplaceDynHost(Chat.Host, serviceAddressProviderHost);
        HaapiUrl = ReplaceDynHost(HaapiUrl, serviceAddressProviderHost);
        BundlesUrl = ReplaceDynHost(BundlesUrl, serviceAddressProviderHost);
        PelnerixShopUrl = ReplaceDynHost(PelnerixShopUrl, serviceAddressProviderHost);
        ShopArticleUrl = ReplaceDynHost(ShopArticleUrl, serviceAddressProviderHost);
        GCSUrl = ReplaceDynHost(GCSUrl, serviceAddressProviderHost);
        ManageAccountUrl = ReplaceDynHost(ManageAccountUrl, serviceAddressProviderHost);
        CreateAccountUrl = ReplaceDynHost(CreateAccountUrl, serviceAddressProviderHost);
        LostPasswordUrl = ReplaceDynHost(LostPasswordUrl, serviceAddressProviderHost);
        DownloadKrosmagaUrl = ReplaceDynHost(DownloadKrosmagaUrl, serviceAddressProviderHost);
        CurrentVersionUrl = ReplaceDynHost(CurrentVersionUrl, serviceAddressProviderHost);
    }

    /// <summary>
    /// Replaces every occurrence of the placeholder; a string without it goes to FormatURL
    /// unchanged.
    /// </summary>
    private string ReplaceDynHost(string host, string serviceAddressProviderHost)
    {
        host = host.Replace("${dyn.ip}", serviceAddressProviderHost);
        return BuildInfoHelper.FormatURL(host);
    }

    public class ServerData
    {
        public string Host
        {
            get;
            set;
        }
        public int Port
        {
            get;
            set;
        }

        /// <summary>
        /// A fixed value that does not depend on Port or on the loaded configuration.
        /// </summary>
        public int PrefetchPort => 4991;

        /// <summary>
        /// The port is formatted with the invariant culture, so its digits don't depend on the
        /// device locale.
        /// </summary>
        public NetworkSettings ToSpin()
        {
            return new NetworkSettings(new Dictionary<string, string>
            {
                {"hostname", Host},
                {"port", Port.ToString(CultureInfo.InvariantCulture)}
            });
        }
    }

    /// <summary>
    /// Adds a service name and version to host and port; ToSpin passes on only hostname and port.
    /// </summary>
    public class ChatServerData : ServerData
    {
        public string ServiceName
        {
            get;
            set;
        }
        public string ServiceVersion
        {
            get;
            set;
        }
    }
}
