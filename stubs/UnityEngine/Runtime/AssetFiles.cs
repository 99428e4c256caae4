// Stand-in for Unity's serialized asset files (Unity engine). A data asset ships as `<name>.asset`, a JSON object whose
// "m_Script" is the full name of its ScriptableObject class and whose other keys are its serialized fields (see
// SerializedJson; a field referring to another asset holds that asset's name, looked up beside it: same bundle or
// same Resources folder). A prefab (`<name>.prefab`) is written the same way for its root component. A bundle's manifest (entry "AssetBundleManifest" of the platform bundle) lists one bundle
// name per line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    internal static class AssetFiles
    {
        static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();

        internal static bool IsAsset(string fileName) { return fileName.EndsWith(".asset", StringComparison.OrdinalIgnoreCase); }

        /// <summary>The class an asset file names in "m_Script", or null.</summary>
        internal static Type ScriptType(byte[] data)
        {
            try
            {
                using (var doc = JsonDocument.Parse(data, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
                {
                    JsonElement script;
                    if (doc.RootElement.ValueKind != JsonValueKind.Object || !doc.RootElement.TryGetProperty("m_Script", out script)) return null;
                    return FindType(script.GetString());
                }
            }
            catch (JsonException) { return null; }
        }

        internal static Type FindType(string name)
        {
            Type t;
            lock (s_types)
            {
                if (s_types.TryGetValue(name, out t)) return t;
                foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                    if ((t = a.GetType(name)) != null) break;
                if (t == null) t = Type.GetType(name + ", Assembly-CSharp"); // the project's scripts, when not loaded yet
                if (t == null) Debug.LogWarning("Asset script not found: " + name);
                s_types[name] = t;
            }
            return t;
        }

        /// <summary>The asset built from its file when its class fits the asked type, else null.</summary>
        internal static Object Load(string name, byte[] data, Type asked, Func<string, Type, Object> neighbour)
        {
            var type = ScriptType(data);
            if (type == null || !typeof(ScriptableObject).IsAssignableFrom(type) || !asked.IsAssignableFrom(type)) return null;
            return SerializedJson.LoadScriptableObject(type, name, Encoding.UTF8.GetString(data), neighbour);
        }

        /// <summary>A prefab file written as the JSON of its root component's fields ("m_Script": that component's class):
        /// the prefab's root object, or its component of the asked type; null for a blank prefab file.</summary>
        internal static Object LoadPrefab(string name, byte[] data, Type asked)
        {
            var type = data == null || data.Length == 0 ? null : ScriptType(data);
            if (type == null || !typeof(Component).IsAssignableFrom(type)) return null;
            var go = SerializedJson.LoadPrefab(name, type, Encoding.UTF8.GetString(data));
            return asked == typeof(GameObject) || asked == typeof(Object) ? (Object)go : go.GetComponent(asked);
        }

        internal static AssetBundleManifest Manifest(string name, byte[] data)
        {
            var manifest = new AssetBundleManifest { name = name };
            if (data == null) return manifest;
            foreach (var line in Encoding.UTF8.GetString(data).Split('\n'))
            {
                var bundle = line.Trim();
                if (bundle.Length == 0) continue;
                uint h = 2166136261;
                foreach (var c in bundle) h = (h ^ c) * 16777619;
                manifest.Add(bundle, new Hash128(h, 1u, 0u, 0u));
            }
            return manifest;
        }

        internal static string Beside(string path, string name)
        {
            var dir = Path.GetDirectoryName(path);
            return string.IsNullOrEmpty(dir) ? name : dir.Replace('\\', '/') + "/" + name;
        }
    }
}
