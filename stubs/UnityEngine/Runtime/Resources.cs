// Stand-in for UnityEngine.Resources, TextAsset and ScriptableObject (Unity engine). Resources.Load reads the folder
// Application.dataPath/Resources (Resources.Root): text/bytes files load as TextAsset, images as Texture2D/Sprite, a
// ScriptableObject type from <path>.json (its serialized fields, see SerializedJson); objects a
// launcher registered (Resources.Register) come first; a prefab path with no file loads as a blank placeholder GameObject
// (or that placeholder's component of the asked type), as the project ships no prefabs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        byte[] m_bytes = new byte[0];

        public TextAsset() { }
        public TextAsset(string text) { m_bytes = Encoding.UTF8.GetBytes(text ?? string.Empty); }
        public static TextAsset FromBytes(string name, byte[] bytes) { return new TextAsset { name = name, m_bytes = bytes ?? new byte[0] }; }

        public string text
        {
            get
            {
                var b = m_bytes;
                if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) return Encoding.UTF8.GetString(b, 3, b.Length - 3);
                return Encoding.UTF8.GetString(b);
            }
        }

        public byte[] bytes { get { return m_bytes; } }
        public override string ToString() { return text; }
    }

    public class ScriptableObject : Object
    {
        public ScriptableObject() { EngineLoop.s_scriptables.Add(this); }

        public static ScriptableObject CreateInstance(string className)
        {
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                var t = a.GetType(className);
                if (t != null) return CreateInstance(t);
            }
            return null;
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            Placeholders.Fill(so);
            Messages.Call(so, "Awake", null);
            Messages.Call(so, "OnEnable", null);
            return so;
        }

        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

        public void SetDirty() { }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_asset;
        public Object asset { get { return m_asset; } }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> s_registered = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        static string s_root;

        static readonly string[] s_textExtensions = { ".txt", ".bytes", ".json", ".xml", ".csv", ".html", ".htm", ".yaml", ".fnt", ".md", "" };
        static readonly string[] s_imageExtensions = { ".png", ".jpg", ".jpeg", ".tga", ".psd" };

        /// <summary>The folder Resources.Load reads.</summary>
        public static string Root
        {
            get { return s_root ?? Path.Combine(Application.dataPath, "Resources"); }
            set { s_root = value; }
        }

        /// <summary>Makes Resources.Load(path) return this object (for a launcher providing assets).</summary>
        public static void Register(string path, Object asset) { s_registered[Normalize(path)] = asset; }

        internal static void ClearCache() { s_cache.Clear(); }

        static string Normalize(string path) { return (path ?? string.Empty).Replace('\\', '/').Trim('/'); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            path = Normalize(path);
            Object o;
            if (s_registered.TryGetValue(path, out o) && o && Fits(o, systemTypeInstance)) return Pick(o, systemTypeInstance);
            var key = systemTypeInstance.FullName + "|" + path;
            if (s_cache.TryGetValue(key, out o) && o) return o;
            o = LoadFile(Path.Combine(Root, path), path, systemTypeInstance);
            if (o != null) s_cache[key] = o;
            return o;
        }

        static bool Fits(Object o, Type t)
        {
            if (t.IsInstanceOfType(o)) return true;
            return o is GameObject && typeof(Component).IsAssignableFrom(t);
        }

        static Object Pick(Object o, Type t)
        {
            if (t.IsInstanceOfType(o)) return o;
            return ((GameObject)o).GetComponent(t);
        }

        /// <summary>Loads the asset at `file` (no extension) as type t: text, image, or a placeholder prefab.</summary>
        internal static Object LoadFile(string file, string name, Type t)
        {
            string shortName = Path.GetFileName(name);
            if (t == typeof(TextAsset) || t == typeof(Object))
            {
                foreach (var ext in s_textExtensions)
                    if (File.Exists(file + ext)) return TextAsset.FromBytes(shortName, File.ReadAllBytes(file + ext));
            }
            if (t == typeof(Texture2D) || t == typeof(Texture) || t == typeof(Sprite) || t == typeof(Object))
            {
                foreach (var ext in s_imageExtensions)
                    if (File.Exists(file + ext))
                    {
                        var tex = new Texture2D(2, 2) { name = shortName };
                        tex.LoadImage(File.ReadAllBytes(file + ext));
                        if (t == typeof(Sprite)) return Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f, 0.5f));
                        return tex;
                    }
            }
            if ((t == typeof(Object) || typeof(ScriptableObject).IsAssignableFrom(t)) && File.Exists(file + ".asset"))
                return AssetFiles.Load(shortName, File.ReadAllBytes(file + ".asset"), t, (n, nt) => Load(AssetFiles.Beside(name, n), nt));
            if (typeof(ScriptableObject).IsAssignableFrom(t) && !t.IsAbstract && File.Exists(file + ".json"))
                return SerializedJson.LoadScriptableObject(t, shortName, File.ReadAllText(file + ".json"));
            Object prefab;
            if ((t == typeof(GameObject) || t == typeof(Object) || typeof(Component).IsAssignableFrom(t)) && File.Exists(file + ".prefab")
                && (prefab = AssetFiles.LoadPrefab(shortName, File.ReadAllBytes(file + ".prefab"), t)) != null)
                return prefab;
            if (t == typeof(GameObject) || t == typeof(Object) || typeof(Component).IsAssignableFrom(t))
            {
                if (t.IsAbstract && t != typeof(Object) && typeof(Component).IsAssignableFrom(t)) return null;
                var go = GameObject.CreateAsset(shortName);
                if (t == typeof(GameObject) || t == typeof(Object)) return go;
                return go.GetComponent(t);
            }
            return null;
        }

        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            var all = LoadAll(path, typeof(T));
            var r = new T[all.Length];
            for (int i = 0; i < all.Length; i++) r[i] = (T)all[i];
            return r;
        }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            var list = new List<Object>();
            path = Normalize(path);
            foreach (var kv in s_registered)
                if ((kv.Key == path || kv.Key.StartsWith(path + "/")) && Fits(kv.Value, systemTypeInstance)) list.Add(Pick(kv.Value, systemTypeInstance));
            var dir = Path.Combine(Root, path);
            if (Directory.Exists(dir) && systemTypeInstance != typeof(GameObject) && !typeof(Component).IsAssignableFrom(systemTypeInstance))
                foreach (var f in Directory.GetFiles(dir))
                {
                    var rel = Path.Combine(path, Path.GetFileNameWithoutExtension(f));
                    var o = LoadFile(Path.Combine(dir, Path.GetFileNameWithoutExtension(f)), rel, systemTypeInstance);
                    if (o != null && systemTypeInstance.IsInstanceOfType(o)) list.Add(o);
                }
            return list.ToArray();
        }

        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            var r = new ResourceRequest { m_asset = Load(path, type) };
            r.Finish();
            return r;
        }

        public static void UnloadAsset(Object assetToUnload) { }
        public static AsyncOperation UnloadUnusedAssets() { return AsyncOperation.Done(); }

        public static Object[] FindObjectsOfTypeAll(Type type) { return Object.FindObjectsOfType(type); }
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return Object.FindObjectsOfType<T>(); }
    }
}
