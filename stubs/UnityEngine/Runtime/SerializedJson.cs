// Stand-in for Unity's asset deserialization (Unity engine): a data asset the project loads (a ScriptableObject from
// Resources or an asset bundle) is read from a JSON file of its serialized fields - the shape Unity's JsonUtility gives
// ({"m_field": value, ...}; nested serializable classes as objects, arrays/lists as arrays, enums as numbers or names).
// A reference to another Unity object is written as that object's name (an asset beside it), or, in a prefab, as an
// object of the referred component's (or data asset's) own fields (the child the reference points at, "m_Script" naming its class when it
// is not the field's; with "@parent": "name" it hangs under the referring object's child of that name, made if missing,
// instead of under that object; with "m_IsActive": false it is inactive, as a template is); unwritten ones get placeholders. In a prefab, "m_Children" lists an object's child
// objects and "m_Component" its other components ({"m_Script": class, fields...}), as its GameObject would; an engine
// component (Transform, BoxCollider...) is written by its properties ("localPosition", "size"...); a reference to another
// object of the prefab is written as its path of names from the root ("hud/hand", made when missing; "" the root), and
// one written as null stays null (no placeholder).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    internal static class SerializedJson
    {
        [ThreadStatic] static Func<string, Type, Object> s_neighbour;

        /// <summary>A new asset of the given ScriptableObject type with the JSON's fields, then OnAfterDeserialize/Awake/OnEnable.</summary>
        internal static ScriptableObject LoadScriptableObject(Type type, string name, string json)
        {
            return LoadScriptableObject(type, name, json, null);
        }

        /// <summary>As above; a field referring to another asset by name gets neighbour(name, field type).</summary>
        internal static ScriptableObject LoadScriptableObject(Type type, string name, string json, Func<string, Type, Object> neighbour)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = name;
            var outer = s_neighbour;
            s_neighbour = neighbour;
            try
            {
                using (var doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
                    Populate(so, doc.RootElement, 0);
            }
            finally { s_neighbour = outer; }
            Placeholders.Fill(so);
            var receiver = so as ISerializationCallbackReceiver;
            if (receiver != null) receiver.OnAfterDeserialize();
            Messages.Call(so, "Awake", null);
            Messages.Call(so, "OnEnable", null);
            return so;
        }

        /// <summary>A prefab's root object: its component of the JSON's "m_Script" class with the JSON's fields (see above).</summary>
        internal static GameObject LoadPrefab(string name, Type script, string json)
        {
            var go = GameObject.CreateAsset(name);
            var outer = s_prefabReferences;
            s_prefabReferences = new List<Action<GameObject>>();
            try
            {
                using (var doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
                {
                    Populate(go.AddComponent(script), doc.RootElement, 0);
                    AddChildren(go, doc.RootElement, 0);
                }
                foreach (var resolve in s_prefabReferences) resolve(go);
            }
            finally { s_prefabReferences = outer; }
            return go;
        }

        /// <summary>A prefab object's "m_Children": child objects in order, each written as {"m_Script": its component's
        /// class, its fields..., "m_Children": [...]}; "m_Name" names the child (else the class).</summary>
        static void AddChildren(GameObject parent, JsonElement json, int depth)
        {
            JsonElement children;
            if (!json.TryGetProperty("m_Children", out children) || children.ValueKind != JsonValueKind.Array) return;
            foreach (var e in children.EnumerateArray())
            {
                JsonElement script, name;
                var type = e.TryGetProperty("m_Script", out script) ? AssetFiles.FindType(script.GetString()) : null;
                var child = parent.IsAsset ? GameObject.CreateAsset(null) : new GameObject();
                child.name = e.TryGetProperty("m_Name", out name) ? name.GetString() : type != null ? type.Name : "GameObject";
                child.m_isPlaceholder = true;
                child.transform.SetParent(parent.transform, false);
                if (type != null && typeof(Component).IsAssignableFrom(type)) Populate(child.AddComponent(type), e, depth + 1);
                AddChildren(child, e, depth + 1);
            }
        }

        [ThreadStatic] static List<Action<GameObject>> s_prefabReferences;

        /// <summary>The object at that path of children's names from the prefab's root (its component of the field's type),
        /// in place of the placeholder made for the field; objects missing on the path are made.</summary>
        static void ReferTo(object target, FieldInfo f, string path, Component owner)
        {
            s_prefabReferences.Add(root =>
            {
                var placeholder = f.GetValue(target) as Component;
                if (placeholder != null && placeholder.m_gameObject.m_isPlaceholder && owner != null && placeholder.transform.m_parent == owner.transform)
                {
                    owner.transform.m_children.Remove(placeholder.transform);
                    placeholder.transform.m_parent = null;
                }
                var t = root.transform;
                foreach (var name in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Transform found = null;
                    foreach (Transform child in t) if (child.gameObject.name == name) { found = child; break; }
                    if (found == null)
                    {
                        // an object the file does not write otherwise: a blank child
                        var go = GameObject.CreateAsset(name);
                        go.transform.m_parent = t;
                        t.m_children.Add(go.transform);
                        found = go.transform;
                    }
                    t = found;
                }
                f.SetValue(target, f.FieldType == typeof(GameObject) ? (object)t.gameObject : t.gameObject.GetComponent(f.FieldType));
            });
        }

        static void Populate(object target, JsonElement json, int depth, Component owner = null)
        {
            if (json.ValueKind != JsonValueKind.Object) return;
            owner = target as Component ?? owner;
            JsonElement others;
            if (target is Component && json.TryGetProperty("m_Component", out others) && others.ValueKind == JsonValueKind.Array)
                foreach (var other in others.EnumerateArray())
                {
                    // the object's other components (as a prefab's GameObject lists them), each with its fields
                    JsonElement script;
                    var type = other.ValueKind == JsonValueKind.Object && other.TryGetProperty("m_Script", out script) ? AssetFiles.FindType(script.GetString()) : null;
                    if (type != null && typeof(Component).IsAssignableFrom(type))
                        Populate(owner.gameObject.GetComponent(type) ?? owner.gameObject.AddComponent(type), other, depth + 1);
                }
            foreach (var f in Placeholders.SerializedFields(target.GetType(), target is Component ? typeof(Component) : typeof(ScriptableObject)))
            {
                JsonElement value;
                if (!Find(json, f, out value)) continue;
                if (value.ValueKind == JsonValueKind.String && s_prefabReferences != null && typeof(Object).IsAssignableFrom(f.FieldType))
                {
                    ReferTo(target, f, value.GetString(), owner);
                    continue;
                }
                var v = Convert(value, f.FieldType, f.GetValue(target), depth + 1, owner, f.Name);
                if (v != null || !f.FieldType.IsValueType) f.SetValue(target, v);
                if (value.ValueKind == JsonValueKind.Null && typeof(Object).IsAssignableFrom(f.FieldType)) Placeholders.KeepNull(target, f.Name);
            }
            if (target is Component && target.GetType().Assembly == typeof(Object).Assembly)
                foreach (var p in json.EnumerateObject())
                {
                    // an engine component's serialized values (a collider's size...) by their property's name
                    var property = target.GetType().GetProperty(p.Name, BindingFlags.Instance | BindingFlags.Public);
                    if (property != null && property.CanWrite && !typeof(Object).IsAssignableFrom(property.PropertyType))
                        property.SetValue(target, Convert(p.Value, property.PropertyType, property.GetValue(target), depth + 1));
                }
        }

        static bool Find(JsonElement json, FieldInfo f, out JsonElement value)
        {
            if (json.TryGetProperty(f.Name, out value)) return true;
            foreach (Serialization.FormerlySerializedAsAttribute a in f.GetCustomAttributes(typeof(Serialization.FormerlySerializedAsAttribute), false))
                if (json.TryGetProperty(a.oldName, out value)) return true;
            return false;
        }

        static object Convert(JsonElement v, Type type, object current, int depth, Component owner = null, string name = null)
        {
            if (v.ValueKind == JsonValueKind.Null || depth > 10) return null;
            if (typeof(Object).IsAssignableFrom(type) && v.ValueKind == JsonValueKind.Object && owner != null)
            {
                // a prefab's child: the placeholder the reference points at, with these fields and children ("m_Script":
                // its class, when the field's type is a base class)
                JsonElement script;
                var scriptType = v.TryGetProperty("m_Script", out script) && !string.IsNullOrEmpty(script.GetString()) ? AssetFiles.FindType(script.GetString()) : null;
                if (scriptType != null && type.IsAssignableFrom(scriptType) && !(current is Component && scriptType.IsInstanceOfType(current)))
                    current = null;
                var child = current as Object ?? Placeholders.CreateObject(scriptType ?? type, name.StartsWith("m_") ? name.Substring(2) : name, owner);
                var go = child as GameObject ?? (child is Component ? ((Component)child).gameObject : null);
                JsonElement parent;
                if (go != null && v.TryGetProperty("@parent", out parent))
                    go.transform.SetParent(owner.transform.Find(parent.GetString())
                        ?? ((GameObject)Placeholders.CreateObject(typeof(GameObject), parent.GetString(), owner)).transform, false);
                JsonElement active;
                if (go != null && v.TryGetProperty("m_IsActive", out active) && active.ValueKind == JsonValueKind.False)
                    go.SetActive(false);
                if (child is Component || child is ScriptableObject) Populate(child, v, depth);
                if (go != null) AddChildren(go, v, depth);
                return child;
            }
            if (typeof(Object).IsAssignableFrom(type))
                return v.ValueKind == JsonValueKind.String && s_neighbour != null && v.GetString().Length > 0 ? s_neighbour(v.GetString(), type) : null;
            if (type == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            if (type == typeof(bool)) return v.ValueKind == JsonValueKind.True || v.ValueKind == JsonValueKind.Number && v.GetDouble() != 0;
            if (type.IsEnum)
            {
                if (v.ValueKind == JsonValueKind.String) return Enum.Parse(type, v.GetString(), true);
                return Enum.ToObject(type, v.GetInt64());
            }
            if (type.IsPrimitive || type == typeof(decimal))
            {
                if (type == typeof(char)) { var s = v.ValueKind == JsonValueKind.String ? v.GetString() : ((char)v.GetInt32()).ToString(); return s.Length > 0 ? s[0] : '\0'; }
                var d = v.ValueKind == JsonValueKind.String ? double.Parse(v.GetString(), CultureInfo.InvariantCulture) : v.GetDouble();
                return System.Convert.ChangeType(d, type, CultureInfo.InvariantCulture);
            }
            if (type.IsArray)
            {
                if (v.ValueKind != JsonValueKind.Array) return null;
                var elem = type.GetElementType();
                var arr = Array.CreateInstance(elem, v.GetArrayLength());
                int i = 0;
                foreach (var e in v.EnumerateArray()) arr.SetValue(Convert(e, elem, null, depth + 1, owner, name + i), i++);
                return arr;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                if (v.ValueKind != JsonValueKind.Array) return null;
                var elem = type.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(type);
                foreach (var e in v.EnumerateArray()) list.Add(Convert(e, elem, null, depth + 1, owner, name + list.Count));
                return list;
            }
            if (v.ValueKind != JsonValueKind.Object) return current;
            object obj = current ?? Activator.CreateInstance(type, true);
            if (type.IsValueType && !type.IsPrimitive && type.Namespace == "UnityEngine")
            {
                // Unity's value types (Vector3, Color, Rect...): by field, else by property.
                foreach (var p in v.EnumerateObject())
                {
                    var f = type.GetField(p.Name, BindingFlags.Instance | BindingFlags.Public);
                    if (f != null) { f.SetValue(obj, Convert(p.Value, f.FieldType, null, depth + 1)); continue; }
                    var pr = type.GetProperty(p.Name, BindingFlags.Instance | BindingFlags.Public);
                    if (pr != null && pr.CanWrite) pr.SetValue(obj, Convert(p.Value, pr.PropertyType, null, depth + 1));
                }
                return obj;
            }
            Populate(obj, v, depth, owner);
            var receiver = obj as ISerializationCallbackReceiver;
            if (receiver != null) receiver.OnAfterDeserialize();
            return obj;
        }
    }
}
