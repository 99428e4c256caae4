/*
 * Maps a JSON manifest onto an overall CRC, a build string and a table of per-bundle CRCs. Create
 * decodes the bytes as ASCII before deserializing, and on a parse failure it logs the content and
 * returns null instead of throwing.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;

namespace com.pelnerix.omg.bundle
{
    public class AssetBundleCrcManifest
    {
        [JsonProperty(PropertyName = "crc")]
        protected uint m_crc;

        [JsonProperty(PropertyName = "data")]
        protected System.Collections.Generic.Dictionary<string, uint> m_data;

        [JsonProperty(PropertyName = "build")]
        protected string m_build;

        [JsonIgnore]
        public uint crc { get { return m_crc; } }

        [JsonIgnore]
        public string build { get { return m_build; } }

        /// <summary>
        /// A bundle missing from the table yields 0, so callers cannot tell it apart from a stored
        /// CRC of 0.
        /// </summary>
        public uint GetCrcForBundleNamed(string name)
        {
            uint crc;
            if (m_data.TryGetValue(name, out crc))
            {
                return crc;
            }
            return 0;
        }

        public static AssetBundleCrcManifest Create(byte[] data)
        {
            string dataString = System.Text.Encoding.ASCII.GetString(data);
            try
            {
                return JsonConvert.DeserializeObject<AssetBundleCrcManifest>(dataString);
            }
            catch (Exception)
            {
                Debug.LogError("Could not deserialize CrcManifest content '" + dataString + "'.");
                return null;
            }

        }

    }
}
