// Stand-in for what a Unity scene or prefab file would hold (Unity engine): before a component's Awake, its serialized fields
// that are still unset get what deserialization would give them - blank placeholder objects for Unity-object references
// (a child GameObject carrying the component; none for a reference a prefab file writes as null), empty arrays/lists,
// "" for strings, new instances of serializable classes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Placeholders
    {
        const int MaxDepth = 3;
        static int s_depth;

        static readonly Dictionary<Type, Type> s_concrete = new Dictionary<Type, Type>
        {
            { typeof(UI.Graphic), typeof(UI.Image) }, { typeof(UI.MaskableGraphic), typeof(UI.Image) },
            { typeof(Renderer), typeof(MeshRenderer) }, { typeof(Collider), typeof(BoxCollider) },
            { typeof(Collider2D), typeof(BoxCollider2D) }, { typeof(Texture), typeof(Texture2D) },
        };

        /// <summary>A concrete type to create for an abstract Unity type (Graphic -> Image...); the type itself otherwise.</summary>
        internal static Type Concrete(Type type)
        {
            Type concrete;
            if (s_concrete.TryGetValue(type, out concrete)) return concrete;
            if (type.IsInterface && IsStandIn(type.Assembly))
            {
                foreach (var t in type.Assembly.GetTypes())
                    if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && type.IsAssignableFrom(t) && !type.IsAssignableFrom(t.BaseType))
                    {
                        s_concrete[type] = t;
                        return t;
                    }
            }
            return type;
        }

        /// <summary>The engine and plug-in stand-ins: their interfaces (e.g. GAF's IGAFMovieClip) map to their own component.</summary>
        internal static bool IsStandIn(Assembly a) { return a == typeof(Object).Assembly || a.GetName().Name == "Plugins"; }

        internal static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) return false;
            if (f.IsPublic) return true;
            return f.IsDefined(typeof(SerializeField), true);
        }

        internal static IEnumerable<FieldInfo> SerializedFields(Type type, Type stopAt)
        {
            for (var t = type; t != null && t != stopAt && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (IsSerialized(f)) yield return f;
        }

        /// <summary>Fields a prefab file writes as null (a "None" reference): they get no placeholder, in its copies either.</summary>
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, HashSet<string>> s_keptNull
            = new System.Runtime.CompilerServices.ConditionalWeakTable<object, HashSet<string>>();

        internal static void KeepNull(object target, string field) { s_keptNull.GetOrCreateValue(target).Add(field); }

        internal static void CopyKeptNull(object src, object dst)
        {
            HashSet<string> fields;
            if (s_keptNull.TryGetValue(src, out fields)) s_keptNull.GetOrCreateValue(dst).UnionWith(fields);
        }

        internal static void Fill(object target) { Fill(target, target as Component); }

        static void Fill(object target, Component owner)
        {
            if (!EngineLoop.FillPlaceholders) return;
            s_depth++;
            try
            {
                HashSet<string> keptNull;
                s_keptNull.TryGetValue(target, out keptNull);
                foreach (var f in SerializedFields(target.GetType(), typeof(Component)))
                {
                    if (IsSerializedStruct(f.FieldType) && s_depth <= MaxDepth + 3)
                    {
                        // a serializable struct of the project's: its own fields filled, in a copy set back
                        var boxed = f.GetValue(target);
                        Fill(boxed, owner);
                        f.SetValue(target, boxed);
                        continue;
                    }
                    if (f.GetValue(target) != null || keptNull != null && keptNull.Contains(f.Name)) continue;
                    object v;
                    try { v = Create(f.FieldType, f.Name, owner); }
                    catch (Exception) { v = null; }
                    if (v != null) f.SetValue(target, v);
                }
            }
            finally { s_depth--; }
        }

        static bool IsSerializedStruct(Type type)
        {
            return type.IsValueType && !type.IsPrimitive && !type.IsEnum && type.IsSerializable && !IsStandIn(type.Assembly)
                && type.Assembly != typeof(object).Assembly;
        }

        static string Clean(string fieldName)
        {
            if (fieldName.StartsWith("m_")) fieldName = fieldName.Substring(2);
            return fieldName.TrimStart('_');
        }

        /// <summary>The placeholder value for an unset serialized field of that type, or null.</summary>
        internal static object Create(Type type, string fieldName, Component owner)
        {
            if (type == typeof(string)) return string.Empty;
            if (type.IsArray) return type.GetArrayRank() == 1 ? Array.CreateInstance(type.GetElementType(), 0) : null;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
            if (typeof(Object).IsAssignableFrom(type))
            {
                if (s_depth > MaxDepth) return null;
                return CreateObject(type, Clean(fieldName), owner);
            }
            if (type.IsClass && !type.IsAbstract && type.IsSerializable && !typeof(Delegate).IsAssignableFrom(type)
                && type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                if (s_depth > MaxDepth + 3) return null;
                var o = Activator.CreateInstance(type, true);
                Fill(o, owner);
                return o;
            }
            return null;
        }

        /// <summary>A blank stand-in for a Unity object of the given type (component on a new child placeholder object).</summary>
        internal static Object CreateObject(Type type, string name, Component owner)
        {
            type = Concrete(type);
            if (type.IsAbstract || type.ContainsGenericParameters) return null;
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                var go = owner != null && owner.m_gameObject.IsAsset ? GameObject.CreateAsset(name) : new GameObject(name);
                go.m_isPlaceholder = true;
                if (owner != null)
                {
                    go.transform.m_parent = owner.transform;
                    owner.transform.m_children.Add(go.transform);
                    go.layer = owner.m_gameObject.layer;
                }
                if (type == typeof(GameObject)) return go;
                return go.GetComponent(type);
            }
            if (typeof(ScriptableObject).IsAssignableFrom(type)) { var so = ScriptableObject.CreateInstance(type); so.name = name; return so; }
            var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor == null) return null;
            var obj = (Object)ctor.Invoke(null);
            obj.name = name;
            return obj;
        }
    }
}
