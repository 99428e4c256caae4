using System;
using System.Collections.Generic;
using BestHTTP;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Code.Core.Haapi.helpers
{
    /// <summary>
    /// Downloads web images once per screen: each texture is kept under the screen that asked for
    /// it, handed again from the cache, and destroyed when the screen releases its textures.
    /// </summary>
    public class HttpImageManager
    {
        private static readonly HttpImageManager s_instance = new HttpImageManager();

        private readonly Dictionary<ResourcesLoader.UIMenu, Dictionary<string, Texture2D>> m_textures =
            new Dictionary<ResourcesLoader.UIMenu, Dictionary<string, Texture2D>>();

        /// <summary>
        /// The url each receiver asked for last: the reply to an older request is ignored.
        /// </summary>
        private readonly Dictionary<IHttpImageReceiver, string> m_requestedUrls =
            new Dictionary<IHttpImageReceiver, string>();

        public static HttpImageManager Instance
        {
            get { return s_instance; }
        }

        /// <summary>
        /// The receiver gets the texture (null when there is none or the download failed), with
        /// reuseCash set when it came from the cache.
        /// </summary>
        public void GetTexture(ResourcesLoader.UIMenu menu, IHttpImageReceiver receiver, string url)
        {
            m_requestedUrls.Remove(receiver);
            if (string.IsNullOrEmpty(url))
            {
                receiver.OnImageRequestResponse(null, false);
                return;
            }

            Dictionary<string, Texture2D> textures;
            if (!m_textures.TryGetValue(menu, out textures))
            {
                textures = new Dictionary<string, Texture2D>();
                m_textures[menu] = textures;
            }

            Texture2D cached;
            if (textures.TryGetValue(url, out cached))
            {
                receiver.OnImageRequestResponse(cached, true);
                return;
            }

            try
            {
                m_requestedUrls[receiver] = url;
                new HTTPRequest(new Uri(url), (request, response) =>
                {
                    var texture = response != null && response.IsSuccess ? response.DataAsTexture2D : null;
                    if (texture != null)
                        textures[url] = texture;
                    string requestedUrl;
                    if (!m_requestedUrls.TryGetValue(receiver, out requestedUrl) || requestedUrl != url)
                        return;
                    m_requestedUrls.Remove(receiver);
                    // A receiver destroyed meanwhile (Unity's == says null) is not called.
                    var behaviour = receiver as Object;
                    if (!ReferenceEquals(behaviour, null) && behaviour == null)
                        return;
                    receiver.OnImageRequestResponse(texture, false);
                }).Send();
            }
            catch (UriFormatException)
            {
                m_requestedUrls.Remove(receiver);
                receiver.OnImageRequestResponse(null, false);
            }
        }

        public void ReleaseTextures(ResourcesLoader.UIMenu menu)
        {
            Dictionary<string, Texture2D> textures;
            if (!m_textures.TryGetValue(menu, out textures))
                return;
            m_textures.Remove(menu);
            foreach (var texture in textures.Values)
                Object.Destroy(texture);
        }
    }
}
