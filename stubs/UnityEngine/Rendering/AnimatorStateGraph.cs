// Stand-in for the transitions of an Animator Controller asset (Unity engine), which the project does not ship: when a
// bool parameter takes a value, the animator enters the named state (before that, the graph's entry state; a state played
// through goes on to the one its exit transition names). A graph is set as the animator's controller, or
// registered by the name of the object (prefab) the animator is on, as the host's data. The stand-in plays no frames, so
// a state entered this way reads as played through (normalizedTime past 1). A trigger may enter a state too, whose clip's
// animation events (methods of the animator's object) then run on the next frame, as do those of a state played directly.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimatorStateGraph : RuntimeAnimatorController
    {
        const float PlayedThrough = 1.01f;

        static readonly Dictionary<string, AnimatorStateGraph> s_byObjectName = new Dictionary<string, AnimatorStateGraph>(StringComparer.Ordinal);
        readonly Dictionary<string, string> m_transitions = new Dictionary<string, string>(StringComparer.Ordinal);
        readonly Dictionary<string, string[]> m_events = new Dictionary<string, string[]>(StringComparer.Ordinal);
        readonly Dictionary<int, string[]> m_played = new Dictionary<int, string[]>();
        readonly Dictionary<int, string> m_next = new Dictionary<int, string>();
        string m_entry;
        bool m_controls;

        /// <summary>The graph of animators on objects of this name (a prefab's name; "(Clone)" is left out), or of this
        /// "parent/name" (a placeholder child, named after its field).</summary>
        public static AnimatorStateGraph Register(string objectName)
        {
            AnimatorStateGraph g;
            if (!s_byObjectName.TryGetValue(objectName, out g)) s_byObjectName[objectName] = g = new AnimatorStateGraph { name = objectName };
            return g;
        }

        /// <summary>The bool's value enters the state, whose clip calls these methods (its animation events) on the animator's object.</summary>
        public AnimatorStateGraph When(string parameter, bool value, string state, params string[] events)
        {
            m_transitions[parameter + "=" + value] = state;
            if (events.Length > 0) m_events[state] = events;
            return this;
        }

        /// <summary>The trigger enters the state, whose clip calls these methods (its animation events) on the animator's object.</summary>
        public AnimatorStateGraph WhenTriggered(string trigger, string state, params string[] events)
        {
            m_transitions[trigger + "=trigger"] = state;
            m_events[state] = events;
            return this;
        }

        /// <summary>The graph is the controller of the animators it is registered for (their menus wait for its events).</summary>
        public AnimatorStateGraph AsController()
        {
            m_controls = true;
            return this;
        }

        internal static RuntimeAnimatorController ControllerOf(Animator animator)
        {
            var g = Of(animator);
            return g != null && g.m_controls ? g : null;
        }

        /// <summary>The state the animator is in before any parameter has led elsewhere (the controller's entry).</summary>
        public AnimatorStateGraph Entry(string state)
        {
            m_entry = state;
            return this;
        }

        /// <summary>The state, played directly (Animator.Play), has a clip calling these methods on the animator's object.</summary>
        public AnimatorStateGraph WhenPlayed(string state, params string[] events)
        {
            m_played[Animator.StringToHash(state)] = events;
            return this;
        }

        /// <summary>The state that follows a state once it has played through (its exit transition).</summary>
        public AnimatorStateGraph Then(string state, string next)
        {
            m_next[Animator.StringToHash(state)] = next;
            return this;
        }

        static string Name(Transform t)
        {
            return t.gameObject.name.Replace("(Clone)", string.Empty).Trim();
        }

        static AnimatorStateGraph Of(Animator animator)
        {
            var g = animator.m_controller as AnimatorStateGraph;
            var t = animator.transform;
            if (g == null && !s_byObjectName.TryGetValue(Name(t), out g) && t.parent != null)
                s_byObjectName.TryGetValue(Name(t.parent) + "/" + Name(t), out g);
            return g;
        }

        /// <summary>The state is played: its clip's events run on the next frame; the state it goes on to, or null.</summary>
        internal static string Played(Animator animator, int state)
        {
            var g = Of(animator);
            string[] events;
            string next;
            if (g == null) return null;
            if (g.m_played.TryGetValue(state, out events))
                EngineLoop.Post(() => { foreach (var e in events) if (animator) animator.SendMessage(e, SendMessageOptions.DontRequireReceiver); });
            return g.m_next.TryGetValue(state, out next) ? next : null;
        }

        /// <summary>The entry state of the animator's graph, played through; false without one.</summary>
        internal static bool EntryState(Animator animator, out AnimatorStateInfo info)
        {
            var g = Of(animator);
            info = new AnimatorStateInfo();
            if (g == null || g.m_entry == null) return false;
            int hash = Animator.StringToHash(g.m_entry);
            info = new AnimatorStateInfo { shortNameHash = hash, fullPathHash = hash, normalizedTime = PlayedThrough, length = 1f, speed = 1f, speedMultiplier = 1f };
            return true;
        }

        internal static void Follow(Animator animator, string parameter, object value)
        {
            var trigger = value as Animator.Trigger;
            if (!(value is bool) && (trigger == null || !trigger.set)) return;
            var g = Of(animator);
            if (g == null) return;
            string state;
            string[] events;
            if (!g.m_transitions.TryGetValue(parameter + "=" + (trigger != null ? "trigger" : value), out state)) return;
            animator.Play(state, 0, PlayedThrough);
            if (trigger != null) trigger.set = false;
            if (g.m_events.TryGetValue(state, out events))
                EngineLoop.Post(() => { foreach (var e in events) if (animator) animator.SendMessage(e, SendMessageOptions.DontRequireReceiver); });
        }
    }
}
