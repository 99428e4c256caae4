// Stand-in for Unity's message dispatch (Unity engine): finds script methods by name (any access, most derived first),
// as Unity does for Awake/Update/... and SendMessage; plus the Invoke/InvokeRepeating timer list.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> s_cache = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        internal static MethodInfo Find(Type type, string name)
        {
            var key = new KeyValuePair<Type, string>(type, name);
            MethodInfo found;
            if (s_cache.TryGetValue(key, out found)) return found;
            for (var t = type; t != null && t != typeof(Object); t = t.BaseType)
            {
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsAbstract && !m.ContainsGenericParameters) { found = m; break; }
                if (found != null) break;
            }
            s_cache[key] = found;
            return found;
        }

        /// <summary>Calls target.name() or target.name(arg); false when there is no such method.</summary>
        internal static bool Call(object target, string name, object arg)
        {
            var m = Find(target.GetType(), name);
            if (m == null) return false;
            var ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
            EngineLoop.Invoke(target, m, args);
            return true;
        }
    }

    internal static class Invoker
    {
        sealed class Entry { public MonoBehaviour owner; public string method; public float time; public float repeat; }

        static readonly List<Entry> s_entries = new List<Entry>();

        internal static void Add(MonoBehaviour owner, string method, float delay, float repeat)
        {
            s_entries.Add(new Entry { owner = owner, method = method, time = Time.time + delay, repeat = repeat });
        }

        internal static void Cancel(MonoBehaviour owner, string method)
        {
            s_entries.RemoveAll(e => ReferenceEquals(e.owner, owner) && (method == null || e.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return s_entries.Exists(e => ReferenceEquals(e.owner, owner) && (method == null || e.method == method));
        }

        internal static void Tick()
        {
            foreach (var e in s_entries.ToArray())
            {
                if (!s_entries.Contains(e)) continue;
                if (e.owner.m_destroyed) { s_entries.Remove(e); continue; }
                if (e.time > Time.time) continue;
                if (e.repeat > 0f) e.time += e.repeat;
                else s_entries.Remove(e);
                // A method that does not exist is skipped silently here; Unity logs an error when
                // an invoked method cannot be called.
                Messages.Call(e.owner, e.method, null);
            }
        }

        internal static void Clear() { s_entries.Clear(); }
    }
}
