// Stand-in for UnityEngine.GameObject (Unity engine): a named object holding components, with active state, layer, tag,
// hierarchy through its Transform, and the lifecycle calls that activation triggers.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        bool m_activeSelf = true;
        internal bool m_isAsset;        // a prefab/asset template: not in the scene, gets no lifecycle calls
        internal bool m_isPlaceholder;  // stands for a scene/prefab object the project does not ship
        Transform m_transform;

        public GameObject() : this(null) { }

        public GameObject(string name) : this(name, null) { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name ?? "New Game Object";
            // Every new object gets a RectTransform here. In Unity, a plain GameObject gets a
            // Transform, and a RectTransform appears only when a UI component calls for one.
            m_transform = new RectTransform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            EngineLoop.Register(this);
            if (components != null)
                foreach (var t in components)
                    if (t != typeof(Transform) && t != typeof(RectTransform)) AddComponent(t);
        }

        internal static GameObject CreateAsset(string name)
        {
            EngineLoop.s_creatingAsset++;
            try { var go = new GameObject(name); go.m_isAsset = true; go.m_isPlaceholder = true; return go; }
            finally { EngineLoop.s_creatingAsset--; }
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        public bool isStatic { get; set; }
        public bool activeSelf { get { return m_activeSelf; } }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        /// <summary>True when this object stands for a prefab/scene object that the project does not ship.</summary>
        public bool isPlaceholder { get { return m_isPlaceholder; } set { m_isPlaceholder = value; } }

        internal bool IsAsset
        {
            get
            {
                for (var t = m_transform; t != null; t = t.parent)
                    if (t.m_gameObject.m_isAsset) return true;
                return false;
            }
        }

        public bool activeInHierarchy
        {
            get
            {
                for (var t = m_transform; t != null; t = t.parent)
                    if (!t.m_gameObject.m_activeSelf) return false;
                return !m_destroyed && !IsAsset;
            }
        }

        public bool CompareTag(string tag) { return this.tag == tag; }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value) return;
            bool wasActive = activeInHierarchy;
            m_activeSelf = value;
            bool isActive = activeInHierarchy;
            if (wasActive != isActive) EngineLoop.HierarchyActiveChanged(this, isActive);
        }

        // ---- components ----
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform) || componentType == typeof(RectTransform)) return m_transform;
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (t != null && !t.IsAbstract && GetComponent(t) == null) AddComponent(t);
            Component c;
            try { c = (Component)Activator.CreateInstance(componentType, true); }
            catch (TargetInvocationException e) { throw e.InnerException; }
            c.m_gameObject = this;
            m_components.Add(c);
            EngineLoop.ComponentAdded(c);
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (var c in m_components)
                if (!c.m_destroyed && type.IsInstanceOfType(c)) return c;
            // On a placeholder, a missing type is added on the spot in its concrete form, unless a
            // component of a sibling class is already here. Unity's GetComponent never adds a
            // component and gives null instead.
            if (m_isPlaceholder && CanCreate(type) && !HasSiblingOf(type)) return AddComponent(Placeholders.Concrete(type));
            return null;
        }

        /// <summary>A component here of another class under one of the project's (non-abstract) classes that `type` derives
        /// too: the placeholder stands for that one (e.g. a notification of one kind is not also one of another kind).</summary>
        bool HasSiblingOf(Type type)
        {
            foreach (var c in m_components)
                for (var t = c.GetType().BaseType; t != null && t != typeof(object) && !Placeholders.IsStandIn(t.Assembly); t = t.BaseType)
                    if (!t.IsAbstract && t.IsAssignableFrom(type)) return true;
            return false;
        }

        internal static bool CanCreate(Type type)
        {
            type = Placeholders.Concrete(type);
            return typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.ContainsGenericParameters;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(string type)
        {
            foreach (var c in m_components)
                if (!c.m_destroyed && c.GetType().Name == type) return c;
            return null;
        }

        internal Component GetOwnComponent(Type type)
        {
            foreach (var c in m_components)
                if (!c.m_destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public Component[] GetComponents(Type type)
        {
            var list = new List<Component>();
            foreach (var c in m_components)
                if (!c.m_destroyed && type.IsInstanceOfType(c)) list.Add(c);
            return list.ToArray();
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            GetComponents(list);
            return list.ToArray();
        }

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (var c in m_components)
                if (!c.m_destroyed && c is T) results.Add((T)(object)c);
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        }

        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            var found = FindInChildren(type, includeInactive);
            // On a placeholder, a type found nowhere below is added to this object itself. Unity's
            // GetComponentInChildren would give null.
            if (found == null && m_isPlaceholder && CanCreate(type)) return AddComponent(Placeholders.Concrete(type));
            return found;
        }

        Component FindInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy && !IsAsset) return null;
            if (!includeInactive && !m_activeSelf) return null;
            var c = GetOwnComponent(type);
            if (c != null) return c;
            for (int i = 0; i < m_transform.childCount; i++)
            {
                var r = m_transform.GetChild(i).m_gameObject.FindInChildren(type, includeInactive);
                if (r != null) return r;
            }
            return null;
        }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

        public Component GetComponentInParent(Type type)
        {
            for (var t = m_transform; t != null; t = t.parent)
            {
                var c = t.m_gameObject.GetOwnComponent(type);
                if (c != null) return c;
            }
            // On a placeholder, a type found nowhere up the chain is added to this object, unless
            // a sibling class is here. Unity's GetComponentInParent would give null.
            if (m_isPlaceholder && CanCreate(type) && !HasSiblingOf(type)) return AddComponent(Placeholders.Concrete(type));
            return null;
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            GetComponentsInChildren(includeInactive, list);
            return list.ToArray();
        }

        public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            Collect(includeInactive, results);
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            var list = new List<Component>();
            Collect(includeInactive, list);
            return list.FindAll(type.IsInstanceOfType).ToArray();
        }

        void Collect<T>(bool includeInactive, List<T> results)
        {
            if (!includeInactive && !m_activeSelf) return;
            foreach (var c in m_components)
                if (!c.m_destroyed && c is T) results.Add((T)(object)c);
            for (int i = 0; i < m_transform.childCount; i++)
                m_transform.GetChild(i).m_gameObject.Collect(includeInactive, results);
        }

        public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }

        public T[] GetComponentsInParent<T>(bool includeInactive)
        {
            var list = new List<T>();
            GetComponentsInParent(includeInactive, list);
            return list.ToArray();
        }

        public void GetComponentsInParent<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            for (var t = m_transform; t != null; t = t.parent)
            {
                if (!includeInactive && !t.m_gameObject.m_activeSelf) continue;
                foreach (var c in t.m_gameObject.m_components)
                    if (!c.m_destroyed && c is T) results.Add((T)(object)c);
            }
        }

        // ---- messages ----
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (var c in m_components.ToArray())
            {
                if (c.m_destroyed || !(c is MonoBehaviour)) continue;
                received |= Messages.Call(c, methodName, value);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            // The options argument is not used, so nothing is logged when no behaviour receives
            // the message. Unity logs an error under RequireReceiver.
            foreach (var mb in GetComponentsInChildren<MonoBehaviour>(true)) Messages.Call(mb, methodName, parameter);
        }

        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            // Each level is sent DontRequireReceiver and the caller's options are not used, so a
            // message with no receiver anywhere logs nothing. Unity logs an error under
            // RequireReceiver.
            for (var t = m_transform; t != null; t = t.parent) t.m_gameObject.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
        }

        // ---- find ----
        public static GameObject Find(string name)
        {
            // Only each object's own name is compared. A path such as "Parent/Child", which
            // Unity's Find resolves through the hierarchy, finds nothing here.
            foreach (var go in EngineLoop.AllGameObjects())
                if (go.activeInHierarchy && go.name == name) return go;
            return null;
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that was never defined just gives null here. Unity throws for an undefined
            // tag.
            foreach (var go in EngineLoop.AllGameObjects())
                if (go.activeInHierarchy && go.tag == tag) return go;
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var list = new List<GameObject>();
            foreach (var go in EngineLoop.AllGameObjects())
                if (go.activeInHierarchy && go.tag == tag) list.Add(go);
            return list.ToArray();
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            // Only a MeshFilter and a MeshRenderer are added, with no mesh set and no collider.
            // Unity's primitives come with their mesh and a collider.
            var go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>();
            go.AddComponent<MeshRenderer>();
            return go;
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }
}
