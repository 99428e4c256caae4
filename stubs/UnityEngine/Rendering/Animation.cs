// Stand-in for Unity's animation, physics, audio and particle components (Unity engine): Animator (parameters and state
// are kept; states never advance on their own), Animation, AnimationClip, AnimationCurve (really evaluates), StateMachineBehaviour,
// colliders/rigidbodies (no simulation), AudioSource/AudioClip (silent), ParticleSystem (keeps play state, emits nothing).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }
    public enum AnimatorCullingMode { AlwaysAnimate, CullUpdateTransforms, CullCompletely }
    public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }
    public enum PlayMode { StopSameLayer, StopAll }

    [Serializable]
    public struct Keyframe
    {
        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
        public int tangentMode { get; set; }
        public Keyframe(float time, float value) : this() { this.time = time; this.value = value; }
        public Keyframe(float time, float value, float inTangent, float outTangent) : this() { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }

    [Serializable]
    public class AnimationCurve
    {
        List<Keyframe> m_keys = new List<Keyframe>();

        public AnimationCurve() { }
        public AnimationCurve(params Keyframe[] keys) { if (keys != null) { m_keys.AddRange(keys); Sort(); } }

        void Sort() { m_keys.Sort((a, b) => a.time.CompareTo(b.time)); }

        /// <summary>
        /// Keys are kept sorted by time after every assignment, as Unity also keeps them.
        /// </summary>
        public Keyframe[] keys { get { return m_keys.ToArray(); } set { m_keys = new List<Keyframe>(value ?? new Keyframe[0]); Sort(); } }
        public int length { get { return m_keys.Count; } }
        public Keyframe this[int index] { get { return m_keys[index]; } }
        public WrapMode preWrapMode { get; set; } = WrapMode.ClampForever;
        public WrapMode postWrapMode { get; set; } = WrapMode.ClampForever;

        public int AddKey(float time, float value) { return AddKey(new Keyframe(time, value)); }

        public int AddKey(Keyframe key)
        {
            if (m_keys.Exists(k => k.time == key.time)) return -1;
            m_keys.Add(key);
            Sort();
            return m_keys.IndexOf(key);
        }

        public int MoveKey(int index, Keyframe key) { m_keys[index] = key; Sort(); return m_keys.IndexOf(key); }
        public void RemoveKey(int index) { m_keys.RemoveAt(index); }
        /// <summary>
        /// The weight argument is ignored here; Unity uses it to smooth the key's tangents. The
        /// stub sets both tangents of an inner key to the straight slope between its neighbours and
        /// leaves the first and last keys untouched.
        /// </summary>
        public void SmoothTangents(int index, float weight)
        {
            if (index <= 0 || index >= m_keys.Count - 1) return;
            var a = m_keys[index - 1]; var b = m_keys[index + 1]; var k = m_keys[index];
            float t = (b.value - a.value) / (b.time - a.time);
            k.inTangent = t; k.outTangent = t; m_keys[index] = k;
        }

        /// <summary>Hermite interpolation between keys, clamped outside.</summary>
        public float Evaluate(float time)
        {
            if (m_keys.Count == 0) return 0f;
            if (m_keys.Count == 1) return m_keys[0].value;
            var first = m_keys[0]; var last = m_keys[m_keys.Count - 1];
            float span = last.time - first.time;
            if (span > 0f && (time < first.time || time > last.time))
            {
                var mode = time < first.time ? preWrapMode : postWrapMode;
                if (mode == WrapMode.Loop) time = first.time + Mathf.Repeat(time - first.time, span);
                else if (mode == WrapMode.PingPong) time = first.time + Mathf.PingPong(time - first.time, span);
            }
            if (time <= first.time) return first.value;
            if (time >= last.time) return last.value;
            for (int i = 0; i < m_keys.Count - 1; i++)
            {
                var k0 = m_keys[i]; var k1 = m_keys[i + 1];
                if (time > k1.time) continue;
                float dt = k1.time - k0.time;
                if (dt <= 0f) return k1.value;
                float t = (time - k0.time) / dt, t2 = t * t, t3 = t2 * t;
                float m0 = k0.outTangent * dt, m1 = k1.inTangent * dt;
                if (float.IsInfinity(m0) || float.IsInfinity(m1)) return k0.value;
                return (2f * t3 - 3f * t2 + 1f) * k0.value + (t3 - 2f * t2 + t) * m0 + (-2f * t3 + 3f * t2) * k1.value + (t3 - t2) * m1;
            }
            return last.value;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float t = (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, t), new Keyframe(timeEnd, valueEnd, t, 0f));
        }

        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
        }

        public static AnimationCurve Constant(float timeStart, float timeEnd, float value)
        {
            return new AnimationCurve(new Keyframe(timeStart, value, 0f, 0f), new Keyframe(timeEnd, value, 0f, 0f));
        }
    }

    public sealed class AnimationEvent
    {
        public string functionName { get; set; }
        public float time { get; set; }
        public string stringParameter { get; set; }
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
        public Object objectReferenceParameter { get; set; }
    }

    public sealed class AnimationClip : Motion
    {
        readonly List<AnimationEvent> m_events = new List<AnimationEvent>();
        public float length { get; set; } = 1f;
        public float frameRate { get; set; } = 60f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; }
        public bool isLooping { get; set; }
        public Bounds localBounds { get; set; }
        public AnimationEvent[] events { get { return m_events.ToArray(); } set { m_events.Clear(); if (value != null) m_events.AddRange(value); } }
        public void AddEvent(AnimationEvent evt) { m_events.Add(evt); }
        /// <summary>
        /// Empty in this stub: the curve is dropped. Unity adds it to the clip.
        /// </summary>
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve) { }
        /// <summary>
        /// Empty in this stub. Unity poses the object at the given time.
        /// </summary>
        public void SampleAnimation(GameObject go, float time) { }
    }

    public class Motion : Object { }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        readonly Dictionary<string, AnimationClip> m_overrides = new Dictionary<string, AnimationClip>();
        public AnimatorOverrideController() { }
        public AnimatorOverrideController(RuntimeAnimatorController controller) { runtimeAnimatorController = controller; }
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public AnimationClip this[string name] { get { AnimationClip c; m_overrides.TryGetValue(name, out c); return c; } set { m_overrides[name] = value; } }
        public AnimationClip this[AnimationClip clip] { get { return this[clip.name]; } set { this[clip.name] = value; } }
        public int overridesCount { get { return m_overrides.Count; } }
    }

    public class AnimatorControllerParameter
    {
        public string name { get; set; }
        public int nameHash { get { return Animator.StringToHash(name); } }
        public AnimatorControllerParameterType type { get; set; }
        public float defaultFloat { get; set; }
        public int defaultInt { get; set; }
        public bool defaultBool { get; set; }
    }

    public struct AnimatorStateInfo
    {
        public int fullPathHash { get; set; }
        public int shortNameHash { get; set; }
        public int nameHash { get { return shortNameHash; } }
        public float normalizedTime { get; set; }
        public float length { get; set; }
        public float speed { get; set; }
        public float speedMultiplier { get; set; }
        public int tagHash { get; set; }
        public bool loop { get; set; }
        public bool IsName(string name) { int h = Animator.StringToHash(name); return h == shortNameHash || h == fullPathHash; }
        public bool IsTag(string tag) { return Animator.StringToHash(tag) == tagHash; }
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get; set; }
        public float weight { get; set; }
    }

    public struct AnimatorTransitionInfo
    {
        public int fullPathHash { get; set; }
        public int nameHash { get; set; }
        public float normalizedTime { get; set; }
        public bool IsName(string name) { return Animator.StringToHash(name) == nameHash; }
    }

    /// <summary>Keeps parameters and the state last played; states never advance by themselves.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<int, object> m_values = new Dictionary<int, object>();
        readonly Dictionary<int, string> m_names = new Dictionary<int, string>();
        readonly Dictionary<int, AnimatorStateInfo> m_states = new Dictionary<int, AnimatorStateInfo>();
        readonly Dictionary<int, float> m_layerWeights = new Dictionary<int, float>();

        /// <summary>
        /// Unity gives each name a fixed hash, but these values need not match Unity's, so hashes
        /// stored from a real build will not line up.
        /// </summary>
        public static int StringToHash(string name)
        {
            unchecked
            {
                uint h = 2166136261;
                foreach (var c in name ?? string.Empty) { h ^= c; h *= 16777619; }
                return (int)h;
            }
        }

        internal RuntimeAnimatorController m_controller;
        /// <summary>The controller set, else a graph registered as the controller of animators on objects of its name.</summary>
        public RuntimeAnimatorController runtimeAnimatorController { get { return m_controller ?? AnimatorStateGraph.ControllerOf(this); } set { m_controller = value; } }
        public Avatar avatar { get; set; }
        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public AnimatorUpdateMode updateMode { get; set; }
        public bool isInitialized { get { return gameObject.activeInHierarchy; } }
        public bool hasBoundPlayables { get { return false; } }
        public bool isHuman { get { return false; } }
        public int layerCount { get { return 1; } }
        public bool keepAnimatorControllerStateOnDisable { get; set; }
        public bool logWarnings { get; set; } = true;
        public bool fireEvents { get; set; } = true;

        /// <summary>
        /// Built from the parameters set so far, not from the controller, so a parameter shows up
        /// only after one of the Set calls.
        /// </summary>
        public AnimatorControllerParameter[] parameters
        {
            get
            {
                var list = new List<AnimatorControllerParameter>();
                foreach (var kv in m_values)
                {
                    var p = new AnimatorControllerParameter { name = m_names[kv.Key] };
                    p.type = kv.Value is float ? AnimatorControllerParameterType.Float : kv.Value is int ? AnimatorControllerParameterType.Int
                        : kv.Value is Trigger ? AnimatorControllerParameterType.Trigger : AnimatorControllerParameterType.Bool;
                    list.Add(p);
                }
                return list.ToArray();
            }
        }

        public int parameterCount { get { return m_values.Count; } }
        public AnimatorControllerParameter GetParameter(int index) { return parameters[index]; }

        internal sealed class Trigger { public bool set; }

        void Set(string name, object v) { int id = StringToHash(name); m_names[id] = name; m_values[id] = v; AnimatorStateGraph.Follow(this, name, v); }
        /// <summary>
        /// Unlike Unity, which warns and ignores an unknown parameter, setting by id creates the
        /// parameter with a placeholder name. It also skips the graph notification that the name
        /// setters send.
        /// </summary>
        void Set(int id, object v) { if (!m_names.ContainsKey(id)) m_names[id] = "#" + id; m_values[id] = v; }
        T Get<T>(int id, T fallback) { object v; return m_values.TryGetValue(id, out v) && v is T ? (T)v : fallback; }

        public void SetFloat(string name, float value) { Set(name, value); }
        /// <summary>
        /// The damping arguments are ignored: the value is set at once, where Unity would move
        /// toward it over time.
        /// </summary>
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { Set(name, value); }
        public void SetFloat(int id, float value) { Set(id, value); }
        public void SetFloat(int id, float value, float dampTime, float deltaTime) { Set(id, value); }
        public float GetFloat(string name) { return GetFloat(StringToHash(name)); }
        public float GetFloat(int id) { return Get(id, 0f); }
        public void SetInteger(string name, int value) { Set(name, value); }
        public void SetInteger(int id, int value) { Set(id, value); }
        public int GetInteger(string name) { return GetInteger(StringToHash(name)); }
        public int GetInteger(int id) { return Get(id, 0); }
        public void SetBool(string name, bool value) { Set(name, value); }
        public void SetBool(int id, bool value) { Set(id, value); }
        public bool GetBool(string name) { return GetBool(StringToHash(name)); }
        public bool GetBool(int id) { return Get(id, false); }
        public void SetTrigger(string name) { Set(name, new Trigger { set = true }); }
        public void SetTrigger(int id) { Set(id, new Trigger { set = true }); }
        public void ResetTrigger(string name) { Set(name, new Trigger()); }
        public void ResetTrigger(int id) { Set(id, new Trigger()); }
        public bool IsParameterControlledByCurve(string name) { return false; }
        public bool IsParameterControlledByCurve(int id) { return false; }

        public void Play(string stateName) { Play(stateName, -1, float.NegativeInfinity); }
        public void Play(string stateName, int layer) { Play(stateName, layer, float.NegativeInfinity); }
        public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
        public void Play(int stateNameHash) { Play(stateNameHash, -1, float.NegativeInfinity); }
        public void Play(int stateNameHash, int layer) { Play(stateNameHash, layer, float.NegativeInfinity); }

        /// <summary>
        /// The state is stored at once, and it stays until the next Play or Rebind because time
        /// never passes. In Unity the state changes on the next update and then advances.
        /// </summary>
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            m_states[Math.Max(0, layer)] = new AnimatorStateInfo
            {
                shortNameHash = stateNameHash, fullPathHash = stateNameHash, normalizedTime = float.IsInfinity(normalizedTime) ? 0f : normalizedTime,
                length = 1f, speed = speed, speedMultiplier = 1f
            };
            var next = AnimatorStateGraph.Played(this, stateNameHash);
            if (next != null) Play(next, layer, 1.01f);
        }

        /// <summary>
        /// Every CrossFade overload is a plain Play: there is no blend, and IsInTransition is
        /// always false.
        /// </summary>
        public void CrossFade(string stateName, float transitionDuration) { Play(stateName); }
        public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName, layer); }
        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { Play(stateName, layer, normalizedTime); }
        public void CrossFade(int stateNameHash, float transitionDuration, int layer, float normalizedTime) { Play(stateNameHash, layer, normalizedTime); }
        public void CrossFadeInFixedTime(string stateName, float transitionDuration) { Play(stateName); }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimatorStateInfo s;
            if (m_states.TryGetValue(layerIndex, out s) || layerIndex == 0 && AnimatorStateGraph.EntryState(this, out s)) return s;
            return new AnimatorStateInfo { length = 1f, speed = 1f, speedMultiplier = 1f };
        }

        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
        public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex) { return new AnimatorTransitionInfo(); }
        // a state played holds a (blank) clip
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) { return m_states.ContainsKey(layerIndex) ? new[] { new AnimatorClipInfo { clip = new AnimationClip(), weight = 1f } } : new AnimatorClipInfo[0]; }
        public AnimatorClipInfo[] GetNextAnimatorClipInfo(int layerIndex) { return new AnimatorClipInfo[0]; }
        public int GetCurrentAnimatorClipInfoCount(int layerIndex) { return GetCurrentAnimatorClipInfo(layerIndex).Length; }
        /// <summary>
        /// Fixed values from here on: no transitions, and every state id counts as present. Unity
        /// checks the controller for both.
        /// </summary>
        public bool IsInTransition(int layerIndex) { return false; }
        public bool HasState(int layerIndex, int stateID) { return true; }
        public float GetLayerWeight(int layerIndex) { float w; return m_layerWeights.TryGetValue(layerIndex, out w) ? w : layerIndex == 0 ? 1f : 0f; }
        public void SetLayerWeight(int layerIndex, float weight) { m_layerWeights[layerIndex] = weight; }
        public string GetLayerName(int layerIndex) { return layerIndex == 0 ? "Base Layer" : "Layer " + layerIndex; }
        /// <summary>
        /// Only the base layer is known here; any other name gives -1, even a name returned by
        /// GetLayerName.
        /// </summary>
        public int GetLayerIndex(string layerName) { return layerName == "Base Layer" ? 0 : -1; }
        /// <summary>
        /// Empty in this stub. Unity evaluates the animator by deltaTime.
        /// </summary>
        public void Update(float deltaTime) { }
        public void Rebind() { m_values.Clear(); m_states.Clear(); }
        public void StopPlayback() { }
        public void StartPlayback() { }
        /// <summary>
        /// Always null and empty here. Unity returns the behaviours attached to the controller's
        /// states.
        /// </summary>
        public T GetBehaviour<T>() where T : StateMachineBehaviour { return null; }
        public T[] GetBehaviours<T>() where T : StateMachineBehaviour { return new T[0]; }
    }

    public class Avatar : Object { }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateMachineEnter(Animator animator, int stateMachinePathHash) { }
        public virtual void OnStateMachineExit(Animator animator, int stateMachinePathHash) { }
    }

    public sealed class AnimationState : TrackedReference
    {
        public bool enabled { get; set; }
        public float weight { get; set; }
        public WrapMode wrapMode { get; set; }
        public float time { get; set; }
        public float normalizedTime { get; set; }
        public float speed { get; set; } = 1f;
        public float length { get { return clip == null ? 0f : clip.length; } }
        public AnimationClip clip { get; set; }
        public string name { get; set; }
    }

    public class TrackedReference { }

    /// <summary>Legacy Animation: Play marks a clip as playing until Stop (no time passes in the stand-in).</summary>
    public sealed class Animation : Behaviour, IEnumerable
    {
        readonly Dictionary<string, AnimationState> m_states = new Dictionary<string, AnimationState>();
        string m_playing;

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool animatePhysics { get; set; }
        public bool isPlaying { get { return m_playing != null; } }

        public AnimationState this[string name] { get { AnimationState s; m_states.TryGetValue(name, out s); return s; } }

        /// <summary>
        /// A clip stays playing until Stop, because time never advances. In Unity a non-looping
        /// clip stops when it ends.
        /// </summary>
        public bool Play() { return clip != null && Play(clip.name); }
        public bool Play(PlayMode mode) { return Play(); }
        public bool Play(string animation) { if (!m_states.ContainsKey(animation) && (clip == null || clip.name != animation)) return false; m_playing = animation; return true; }
        public bool Play(string animation, PlayMode mode) { return Play(animation); }
        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        /// <summary>
        /// Plays at once instead of queueing after the current clip as Unity does.
        /// </summary>
        public AnimationState PlayQueued(string animation) { Play(animation); return this[animation]; }
        public void Stop() { m_playing = null; }
        public void Stop(string name) { if (m_playing == name) m_playing = null; }
        /// <summary>
        /// Rewind and Sample do nothing here.
        /// </summary>
        public void Rewind() { }
        public void Rewind(string name) { }
        public void Sample() { }
        public bool IsPlaying(string name) { return m_playing == name; }
        public int GetClipCount() { return m_states.Count; }
        public AnimationClip GetClip(string name) { var s = this[name]; return s == null ? null : s.clip; }
        public void AddClip(AnimationClip clip, string newName) { m_states[newName] = new AnimationState { clip = clip, name = newName }; }
        public void RemoveClip(string clipName) { m_states.Remove(clipName); }
        public void RemoveClip(AnimationClip clip) { foreach (var k in new List<string>(m_states.Keys)) if (m_states[k].clip == clip) m_states.Remove(k); }
        public IEnumerator GetEnumerator() { return m_states.Values.GetEnumerator(); }
    }

    // ---- physics (no simulation) ----
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        /// <summary>
        /// A zero-size box at the transform's position, not the shape's real world bounds as in
        /// Unity.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
        /// <summary>
        /// Always the transform's position, whatever position is passed.
        /// </summary>
        public Vector3 ClosestPointOnBounds(Vector3 position) { return bounds.center; }

        /// <summary>Intersects the ray with this collider's world bounds.</summary>
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            float d;
            hitInfo = new RaycastHit();
            if (!enabled || !WorldBounds.IntersectRay(ray, out d) || d > maxDistance) return false;
            hitInfo = new RaycastHit { point = ray.GetPoint(d), distance = d, collider = this };
            return true;
        }

        internal virtual Bounds WorldBounds { get { return bounds; } }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        internal override Bounds WorldBounds { get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); } }
    }

    /// <summary>
    /// Sphere, capsule and mesh colliders do not override WorldBounds, so rays can hit them only at
    /// the single point of their transform's position.
    /// </summary>
    public sealed class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
    }

    public sealed class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
    }

    public sealed class MeshCollider : Collider { public Mesh sharedMesh { get; set; } public bool convex { get; set; } }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public float mass { get; set; } = 1f;
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        /// <summary>
        /// Forces are ignored: there is no simulation.
        /// </summary>
        public void AddForce(Vector3 force) { }
        /// <summary>
        /// Moves the transform at once. Unity moves the body during the next physics step.
        /// </summary>
        public void MovePosition(Vector3 position) { transform.position = position; }
        public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
        public bool isTrigger { get; set; }
        public Bounds bounds { get { return new Bounds(transform.position + (Vector3)offset, Vector3.zero); } }
        /// <summary>
        /// Always false here, and Physics2D below never reports a hit.
        /// </summary>
        public bool OverlapPoint(Vector2 point) { return false; }
    }

    public sealed class BoxCollider2D : Collider2D { public Vector2 size { get; set; } = Vector2.one; }
    public sealed class CircleCollider2D : Collider2D { public float radius { get; set; } = 0.5f; }
    public sealed class PolygonCollider2D : Collider2D { public Vector2[] points { get; set; } = new Vector2[0]; }
    public sealed class Rigidbody2D : Component { public Vector2 velocity { get; set; } public bool isKinematic { get; set; } public float gravityScale { get; set; } = 1f; }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public const int AllLayers = -1;
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
        /// <summary>
        /// Neither this flag nor Collider.isTrigger is consulted by the raycasts below, so trigger
        /// colliders are always hit.
        /// </summary>
        public static bool queriesHitTriggers { get; set; } = true;

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity, AllLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, AllLayers); }

        /// <summary>Nearest hit among the enabled colliders of active objects (their world bounds).</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            bool any = false;
            foreach (var c in Object.FindObjectsOfType<Collider>())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                RaycastHit h;
                if (c.Raycast(ray, out h, maxDistance) && (!any || h.distance < hitInfo.distance)) { hitInfo = h; any = true; }
            }
            return any;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction) { RaycastHit h; return Raycast(new Ray(origin, direction), out h); }
        public static RaycastHit[] RaycastAll(Ray ray) { return RaycastAll(ray, Mathf.Infinity, AllLayers); }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) { return RaycastAll(ray, maxDistance, AllLayers); }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            var list = new List<RaycastHit>();
            foreach (var c in Object.FindObjectsOfType<Collider>())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                RaycastHit h;
                if (c.Raycast(ray, out h, maxDistance)) list.Add(h);
            }
            return list.ToArray();
        }
    }

    public static class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return new RaycastHit2D(); }
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) { return new RaycastHit2D(); }
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) { return new RaycastHit2D(); }
        public static Collider2D OverlapPoint(Vector2 point) { return null; }
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction) { return new RaycastHit2D[0]; }
    }

    // ---- audio (silent) ----
    public sealed class AudioClip : Object
    {
        public float length { get; set; }
        public int samples { get; set; }
        public int channels { get; set; } = 2;
        public int frequency { get; set; } = 44100;
        /// <summary>
        /// Always reports success; no data is loaded.
        /// </summary>
        public bool LoadAudioData() { return true; }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) { return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency }; }
    }

    public sealed class AudioSource : Behaviour
    {
        bool m_playing;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float time { get; set; }
        public float spatialBlend { get; set; }
        public bool isPlaying { get { return m_playing; } }
        /// <summary>
        /// Silent: isPlaying stays true until Stop or Pause, even after a non-looping clip would
        /// have ended in Unity. With no clip, Play only leaves isPlaying false.
        /// </summary>
        public void Play() { m_playing = clip != null; }
        public void Play(ulong delay) { Play(); }
        public void PlayDelayed(float delay) { Play(); }
        /// <summary>
        /// One-shots do nothing and leave isPlaying unchanged.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { m_playing = false; }
        public void Pause() { m_playing = false; }
        /// <summary>
        /// Goes through Play, so it needs a clip just as Play does.
        /// </summary>
        public void UnPause() { Play(); }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    // ---- particles (no emission) ----
    public enum ParticleSystemSimulationSpace { Local, World, Custom }
    public enum ParticleSystemStopBehavior { StopEmittingAndClear, StopEmitting }

    public sealed class ParticleSystemRenderer : Renderer
    {
        public Mesh mesh { get; set; }
        public float lengthScale { get; set; } = 2f;
    }

    public sealed class ParticleSystem : Component
    {
        public struct Particle
        {
            public Vector3 position { get; set; }
            public Vector3 velocity { get; set; }
            public float lifetime { get; set; }
            /// <summary>
            /// Aliases lifetime here rather than being a separate value.
            /// </summary>
            public float remainingLifetime { get { return lifetime; } set { lifetime = value; } }
            public float startLifetime { get; set; }
            public Color32 startColor { get; set; }
            public float startSize { get; set; }
            public float rotation { get; set; }
            public Color32 GetCurrentColor(ParticleSystem system) { return startColor; }
        }

        public struct MinMaxCurve
        {
            public float constant { get; set; }
            public float constantMin { get; set; }
            public float constantMax { get; set; }
            public MinMaxCurve(float constant) : this() { this.constant = constant; constantMin = constantMax = constant; }
            /// <summary>
            /// Always the constant, whatever the time; the curve and random modes of Unity are not
            /// modelled.
            /// </summary>
            public float Evaluate(float time) { return constant; }
            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
        }

        public struct MinMaxGradient
        {
            public Color color { get; set; }
            public Color colorMin { get; set; }
            public Color colorMax { get; set; }
            public MinMaxGradient(Color color) : this() { this.color = color; colorMin = colorMax = color; }
            public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
        }

        public sealed class MainModule
        {
            internal MainModule() { }
            public float duration { get; set; } = 5f;
            public bool loop { get; set; } = true;
            public MinMaxCurve startDelay { get; set; }
            public MinMaxCurve startLifetime { get; set; } = 5f;
            public MinMaxCurve startSpeed { get; set; } = 5f;
            public MinMaxCurve startSize { get; set; } = 1f;
            public MinMaxCurve startRotation { get; set; }
            public MinMaxGradient startColor { get; set; } = Color.white;
            public float simulationSpeed { get; set; } = 1f;
            public int maxParticles { get; set; } = 1000;
            public bool playOnAwake { get; set; } = true;
            public ParticleSystemSimulationSpace simulationSpace { get; set; }
            public MinMaxCurve gravityModifier { get; set; }
        }

        public sealed class EmissionModule
        {
            internal EmissionModule() { }
            public bool enabled { get; set; } = true;
            public MinMaxCurve rateOverTime { get; set; } = 10f;
            public MinMaxCurve rate { get { return rateOverTime; } set { rateOverTime = value; } }
        }

        public sealed class CollisionModule
        {
            readonly Transform[] m_planes = new Transform[6];
            internal CollisionModule() { }
            public bool enabled { get; set; }
            public int maxPlaneCount { get { return m_planes.Length; } }
            public void SetPlane(int index, Transform transform) { m_planes[index] = transform; }
            public Transform GetPlane(int index) { return m_planes[index]; }
        }

        public sealed class ShapeModule
        {
            internal ShapeModule() { }
            public bool enabled { get; set; } = true;
            public float radius { get; set; } = 1f;
            public float angle { get; set; } = 25f;
        }

        readonly MainModule m_main = new MainModule();
        readonly EmissionModule m_emission = new EmissionModule();
        readonly CollisionModule m_collision = new CollisionModule();
        readonly ShapeModule m_shape = new ShapeModule();
        Particle[] m_particles = new Particle[0];
        bool m_playing, m_paused;

        public MainModule main { get { return m_main; } }
        public EmissionModule emission { get { return m_emission; } }
        public CollisionModule collision { get { return m_collision; } }
        public ShapeModule shape { get { return m_shape; } }

        public float duration { get { return m_main.duration; } }
        public bool loop { get { return m_main.loop; } set { m_main.loop = value; } }
        public float startDelay { get { return m_main.startDelay.constant; } set { m_main.startDelay = value; } }
        public float startLifetime { get { return m_main.startLifetime.constant; } set { m_main.startLifetime = value; } }
        public float startSpeed { get { return m_main.startSpeed.constant; } set { m_main.startSpeed = value; } }
        public float startSize { get { return m_main.startSize.constant; } set { m_main.startSize = value; } }
        public Color startColor { get { return m_main.startColor.color; } set { m_main.startColor = value; } }
        public float playbackSpeed { get { return m_main.simulationSpeed; } set { m_main.simulationSpeed = value; } }
        public int maxParticles { get { return m_main.maxParticles; } set { m_main.maxParticles = value; } }
        public bool playOnAwake { get { return m_main.playOnAwake; } set { m_main.playOnAwake = value; } }
        public bool enableEmission { get { return m_emission.enabled; } set { m_emission.enabled = value; } }
        public float emissionRate { get { return m_emission.rateOverTime.constant; } set { m_emission.rateOverTime = value; } }
        public float time { get; set; }
        public int particleCount { get { return m_particles.Length; } }
        public bool isPlaying { get { return m_playing && !m_paused; } }
        public bool isPaused { get { return m_paused; } }
        public bool isStopped { get { return !m_playing; } }
        public bool isEmitting { get { return m_playing && !m_paused && m_emission.enabled; } }

        ParticleSystem[] Family(bool withChildren) { return withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this }; }

        public void Play() { Play(true); }
        public void Play(bool withChildren) { foreach (var p in Family(withChildren)) { p.m_playing = true; p.m_paused = false; } }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { foreach (var p in Family(withChildren)) p.m_paused = true; }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { foreach (var p in Family(withChildren)) { p.m_playing = false; p.m_paused = false; } }
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior) { Stop(withChildren); if (stopBehavior == ParticleSystemStopBehavior.StopEmittingAndClear) Clear(withChildren); }
        public void Clear() { Clear(true); }
        public void Clear(bool withChildren) { foreach (var p in Family(withChildren)) p.m_particles = new Particle[0]; }
        public void Simulate(float t) { Simulate(t, true, true); }
        public void Simulate(float t, bool withChildren) { Simulate(t, withChildren, true); }
        public void Simulate(float t, bool withChildren, bool restart) { Simulate(t, withChildren, restart, true); }
        /// <summary>
        /// Only the time and the play and pause flags change; no particles are produced.
        /// </summary>
        public void Simulate(float t, bool withChildren, bool restart, bool fixedTimeStep) { foreach (var p in Family(withChildren)) { p.time = restart ? t : p.time + t; p.m_paused = true; p.m_playing = true; } }
        public bool IsAlive() { return IsAlive(true); }
        public bool IsAlive(bool withChildren) { foreach (var p in Family(withChildren)) if (p.m_playing || p.m_particles.Length > 0) return true; return false; }
        /// <summary>
        /// Emits nothing, so particleCount changes only through SetParticles or Clear.
        /// </summary>
        public void Emit(int count) { }
        public int GetParticles(Particle[] particles)
        {
            int n = Math.Min(particles.Length, m_particles.Length);
            Array.Copy(m_particles, particles, n);
            return n;
        }
        public void SetParticles(Particle[] particles, int size)
        {
            m_particles = new Particle[Math.Max(0, Math.Min(size, particles.Length))];
            Array.Copy(particles, m_particles, m_particles.Length);
        }
    }
}
