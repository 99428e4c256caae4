// Stand-in for Unity's Object.Instantiate (Unity engine): copies a GameObject hierarchy (or an asset) the way Unity does -
// serialized fields (an engine component's values) are copied, references inside the copied hierarchy point at the copies,
// runtime state is fresh; the copies' Awake/OnEnable run once the whole hierarchy is built.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Copies a GameObject tree in two passes: first it builds every copied object and component,
    /// recording each original against its copy in one map, and only then fills the components'
    /// fields, so references into the tree point at the copies. Originals that are not GameObjects
    /// or components are copied field by field. The engine loop stays suspended until the copy is
    /// placed and parented.
    /// </summary>
    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent, bool worldPositionStays, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var srcGo = original as GameObject ?? (original is Component ? ((Component)original).m_gameObject : null);
            if (srcGo == null) return CloneAsset(original);

            var map = new Dictionary<Object, Object>();
            GameObject root;
            EngineLoop.Suspend();
            try
            {
                root = CloneTree(srcGo, map);
                root.name = srcGo.name + "(Clone)";
                foreach (var pair in new List<KeyValuePair<Object, Object>>(map))
                    if (pair.Key is Component) CopyFields(pair.Key, pair.Value, map, 0);
                if (position.HasValue)
                {
                    root.transform.localPosition = position.Value;
                    root.transform.localRotation = rotation ?? Quaternion.identity;
                }
                if (parent != null)
                {
                    if (position.HasValue || worldPositionStays) root.transform.SetParent(parent, true);
                    else root.transform.SetParent(parent, false);
                }
            }
            finally { EngineLoop.Resume(); }
            return original is GameObject ? root : map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var dst = new GameObject(src.name);
            map[src] = dst;
            dst.layer = src.layer;
            dst.tag = src.tag;
            dst.m_isPlaceholder = src.m_isPlaceholder;
            if (!src.activeSelf) dst.SetActive(false);
            var st = src.transform; var dt = dst.transform;
            map[st] = dt;
            dt.localPosition = st.localPosition; dt.localRotation = st.localRotation; dt.localScale = st.localScale;
            var sr = st as RectTransform; var dr = dt as RectTransform;
            if (sr != null && dr != null)
            {
                dr.anchorMin = sr.anchorMin; dr.anchorMax = sr.anchorMax; dr.pivot = sr.pivot; dr.sizeDelta = sr.sizeDelta;
                dr.anchoredPosition3D = sr.anchoredPosition3D;
            }
            foreach (var c in src.m_components)
            {
                if (c is Transform || c.m_destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.m_gameObject = dst;
                dst.m_components.Add(copy);
                // Only public read-write value-type and string properties of engine components are
                // copied, so reference properties such as a renderer's sharedMaterial stay unset,
                // whereas Unity copies all of their serialized data.
                if (c.GetType().Assembly == typeof(Object).Assembly && !(c is MonoBehaviour)) CopyProperties(c, copy);
                map[c] = copy;
                EngineLoop.ComponentAdded(copy);
            }
            foreach (Transform child in st)
            {
                var d = CloneTree(child.m_gameObject, map);
                d.transform.m_parent = dt;
                dt.m_children.Add(d.transform);
            }
            return dst;
        }

        static Object CloneAsset(Object original)
        {
            var copy = (Object)Activator.CreateInstance(original.GetType(), true);
            CopyFields(original, copy, new Dictionary<Object, Object>(), 0);
            copy.name = original.name + "(Clone)";
            if (copy is ScriptableObject) EngineLoop.s_scriptables.Add((ScriptableObject)copy);
            var cloneable = original as ICloneState;
            if (cloneable != null) cloneable.CopyStateTo(copy);
            return copy;
        }

        /// <summary>An engine component's values (a collider's size...), which it keeps in properties.</summary>
        static void CopyProperties(Component src, Component dst)
        {
            foreach (var p in src.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && (p.PropertyType.IsValueType || p.PropertyType == typeof(string))
                    && p.DeclaringType != typeof(Object) && p.DeclaringType != typeof(Component))
                {
                    try { p.SetValue(dst, p.GetValue(src)); }
                    catch (Exception) { }
                }
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth)
        {
            var receiver = src as ISerializationCallbackReceiver;
            if (receiver != null && depth == 0) receiver.OnBeforeSerialize();
            Placeholders.CopyKeptNull(src, dst);
            foreach (var f in Placeholders.SerializedFields(src.GetType(), typeof(Component)))
            {
                if (typeof(Events.UnityEventBase).IsAssignableFrom(f.FieldType))
                {
                    // a fresh event, there before any Awake of the copy reads it (Unity copies only persistent listeners: none here)
                    if (f.GetValue(dst) == null && f.GetValue(src) != null) f.SetValue(dst, Activator.CreateInstance(f.GetValue(src).GetType(), true));
                    continue;
                }
                f.SetValue(dst, CopyValue(f.GetValue(src), f.GetValue(dst), map, depth));
            }
            var after = dst as ISerializationCallbackReceiver;
            if (after != null && depth == 0) after.OnAfterDeserialize();
        }

        static object CopyValue(object v, object current, Dictionary<Object, Object> map, int depth)
        {
            if (v == null) return null;
            var uo = v as Object;
            if (uo != null) { Object m; return map.TryGetValue(uo, out m) ? m : uo; }
            var type = v.GetType();
            if (type.IsPrimitive || type.IsEnum || v is string || type.IsValueType) return v;
            // Objects nested deeper than this come out null, a shallower cut than Unity's
            // serialization depth limit of 10 levels.
            if (depth > 7) return null;
            var arr = v as Array;
            if (arr != null)
            {
                if (arr.Rank != 1) return arr.Clone();
                var copy = Array.CreateInstance(type.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) copy.SetValue(CopyValue(arr.GetValue(i), null, map, depth + 1), i);
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (var e in (IList)v) list.Add(CopyValue(e, null, map, depth + 1));
                return list;
            }
            if (v is Events.UnityEventBase) return current;
            if (type.IsSerializable && !(v is Delegate))
            {
                object copy;
                // Without a parameterless constructor the original instance is shared with the
                // copy, whereas Unity's copy gets its own instance.
                try { copy = Activator.CreateInstance(type, true); }
                catch (MissingMethodException) { return v; }
                foreach (var f in Placeholders.SerializedFields(type, null))
                    f.SetValue(copy, CopyValue(f.GetValue(v), f.GetValue(copy), map, depth + 1));
                return copy;
            }
            return current;
        }
    }

    /// <summary>Stand-in assets whose state is not in serialized fields copy it on Instantiate.</summary>
    internal interface ICloneState { void CopyStateTo(Object copy); }
}
