/*
 * Loads the list of selectable servers and, for each server, its URL configuration and current
 * online version. ServerList reads "servers.conf" from streaming assets and lazily turns each
 * non-empty "name:url" line into a ServerInfo. ServerInfo.AsyncLoadUrls downloads the JSON
 * UrlsConf, rewrites it with the host of its own URL, and then fetches the version text if a
 * version URL is configured. TextWebRequest runs each download as a coroutine and drives the
 * success callback inside it.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Networking;

namespace Pelnerix.OMG.Network
{
  public static class ServerList
  {
    public static IEnumerator ReadFromConfigFile(System.Action<IEnumerable<ServerInfo>> onComplete)
    {
      // FromProperties is lazy, so lines are parsed only when onComplete enumerates the result,
      // and each enumeration creates new ServerInfo objects.
      return StreamingAssets.Read("servers.conf", text => onComplete(FromProperties(text)));
    }

    private static IEnumerable<ServerInfo> FromProperties(string text)
    {
      using (var reader = new StringReader(text))
      {
        string line;
        while ((line = reader.ReadLine()) != null)
        {
          if (string.IsNullOrEmpty(line)) continue;

          var serverInfo = Parse(line);
          if (serverInfo != null) yield return serverInfo;
        }
      }
    }

    private static ServerInfo Parse(string line)
    {
      try
      {
        // Splits at the first colon only, so "A:B:C" gives name "A" and URL "B:C". A line with no
        // colon gives -1, Substring throws, and the line is logged and skipped.
        var i = line.IndexOf(':');
        return new ServerInfo(line.Substring(0, i), line.Substring(i + 1));
      }
      catch (System.Exception e)
      {
        Debug.LogError(e);
        return null;
      }
    }
  }

  public class ServerInfo
  {
    public readonly string Name;
    public readonly string ServiceAddressProviderUrl;

    public ServerInfo(string name, string serviceAddressProviderUrl)
    {
      Name = name;
      ServiceAddressProviderUrl = BuildInfoHelper.FormatURL(serviceAddressProviderUrl);
    }

    public UrlsConf Urls { get; set; }

    public long ResponseCode { get; private set; }
    public string CurrentOnlineVersion { get; private set; }

    public IEnumerator AsyncLoadUrls()
    {
      // URLs that are already loaded are kept, so repeated calls make no request.
      if (Urls != null) yield break;

      yield return TextWebRequest.ReadFile(ServiceAddressProviderUrl, responseCode => { ResponseCode = responseCode; }, AsyncLoadUrlsCallBack);
    }

    private IEnumerator AsyncLoadUrlsCallBack(string text)
    {
      try
      {
        Urls = JsonConvert.DeserializeObject<UrlsConf>(text);
        // An exception from parsing or from WithDynHost leaves Urls null, and no version request
        // follows.
        Urls.WithDynHost(ServiceAddressProviderHost);
      }
      catch (System.Exception ex)
      {
        Debug.LogError("error with  " + Name + ":" + ex);
        Urls = null;
      }
      if (Urls != null && !string.IsNullOrEmpty(Urls.CurrentVersionUrl))
        yield return GetCurrentOnlineVersion();
    }

    private string ServiceAddressProviderHost
    {
      get
      {
        // Captures the text after the scheme up to the first ':' or '/', which is the host without
        // its port or path; a URL that does not match gives an empty string.
        var match = Regex.Match(ServiceAddressProviderUrl, "^https?://([^:/]+)");
        return match.Success ? match.Groups[1].Value : string.Empty;
      }
    }

    private IEnumerator GetCurrentOnlineVersion()
    {
      // This request also writes ResponseCode, replacing the value left by the URL download.
      yield return TextWebRequest.ReadFile(Urls.CurrentVersionUrl, responseCode => { ResponseCode = responseCode; }, GetCurrentOnlineVersionCallBack);
    }

    private IEnumerator GetCurrentOnlineVersionCallBack(string text)
    {
      CurrentOnlineVersion = text.Trim();
      yield return null;
    }

    public override string ToString()
    {
      var sb = new StringBuilder();
      sb.Append(Name);
      if (Urls != null)
      {
        sb.Append(":").Append(Urls.Server.Host);
        sb.Append(" (").Append(Urls.ServerProfile).Append(")");
      }

      return sb.ToString();
    }
  }

  internal static class TextWebRequest
  {
    public static IEnumerator ReadFile(string url, System.Action<long> onRequestDone, System.Func<string, IEnumerator> onSuccess)
    {
      var downloadHandler = new DownloadHandlerBuffer();
      var request = new UnityWebRequest(UrlNoCache(url)) { disposeDownloadHandlerOnDispose = true, downloadHandler = downloadHandler };
      request.Send();
      while (!request.isDone) yield return null;

      // A transport error is reported as 503, otherwise the HTTP code is passed on; onSuccess runs
      // only for a 200 response.
      onRequestDone.SafeInvoke(request.isError ? 503L : request.responseCode);
      if (request.isError || request.responseCode != 200L)
      {
        Debug.LogError("error downloading file='" + url + "' responseCode=" + request.responseCode + " error:" + request.error);
      }
      else
      {
        // The callback's enumerator is stepped inside this coroutine and its yields are passed
        // outward, so the caller also waits for it; an exception from it is logged and ends the
        // stepping.
        var action = onSuccess(downloadHandler.text);
        while (TryMoveNext(action)) yield return action.Current;
      }
      request.Dispose();
    }

    private static string UrlNoCache(string url)
    {
      // The timestamp query gives each request a distinct URL, so caches do not serve an old file.
      return url + "?t=" + System.DateTime.Now.ToFileTimeUtc();
    }

    private static bool TryMoveNext(IEnumerator action)
    {
      try
      {
        return action.MoveNext();
      }
      catch (System.Exception e)
      {
        Debug.LogError(e);
      }

      return false;
    }
  }
}
