/*
 * Turns a flat sequence of game events, each of which may carry triggered child events, into an
 * ordered list of groups whose events run in parallel, then plays those groups one after another
 * as coroutines. Build first merges chained events of the same kind (Prepare, MergeEvents). It
 * then wraps each event in a BuildEvent that recursively prepares its children and records the ids
 * it touches, and packs consecutive compatible events with disjoint targets into a BuildGroup.
 * After each group is emitted, its children are interleaved and built recursively, so the list
 * holds the event tree flattened depth first. Execute waits on a shared counter that every event
 * coroutine decrements, with a per-group timeout, and runs callbacks registered by parent event
 * and event type around each event that has a parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Pelnerix.OMG.Core;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events.GameEventData.Types;
using UnityEngine;
using EventType = Pelnerix.OMG.Games.Events.GameEventData.Types.EventType;

namespace Assets.Code.Game.Events
{
    public class ExecutionTree : List<ExecutionGroup>
    {
        /// <summary>
        /// Build-time wrapper around one event, possibly merged: the ids it touches, its prepared
        /// children and, when it has children, the union of ids touched by its whole subtree.
        /// </summary>
        protected class BuildEvent
        {
            public GameEvent currentEvent;
            public GameEvent parentEvent;
            /// <summary>
            /// Only recomputed for events that have both children and a parent; every other event
            /// stays groupable.
            /// </summary>
            public bool isSimultaneous = true;
            public List<int> targets = new List<int>(1);
            /// <summary>
            /// Null unless the event has triggered events; then it starts from this event's own
            /// targets and grows with each child's targets or subtree targets, so it covers the
            /// whole subtree.
            /// </summary>
            public HashSet<int> allTargets;
            public List<BuildEvent> children;
            /// <summary>
            /// children stays null for leaf events, so this is the leaf test used by the grouping
            /// and interleaving code.
            /// </summary>
            public bool HasChildren { get {return (null != children);} }

            public BuildEvent(GameEvent current, GameEvent parent)
            {
                currentEvent = current;
                parentEvent = parent;
                // add targets
                Add(current);
                // add children
                if (current.HasTriggeredEvents())
                {
                    children = new List<BuildEvent>();
                    allTargets = new HashSet<int>(targets);
                    // Children go through the same merge pass as top-level events, with this event
                    // passed as their parent.
                    IEnumerator<BuildEvent> enumerator = Prepare(current.TriggeredEvents, current);
                    while (enumerator.MoveNext())
                    {
                        AddChild(enumerator.Current);
                    }
                    if (null != parent)
                    {
                        // Uses the parent's kind, not this event's: under a fight start whose
                        // SimultaneousAttacks is false, a child that has its own children never
                        // joins a group.
                        isSimultaneous = EventChildrenAreSimultaneous(parent);
                    }
                }
            }

            /// <summary>
            /// Folds other into this event when MergeEvents accepts them. The merged event took
            /// over other's triggered events, so other's prepared children and subtree targets are
            /// taken too, replacing this one's. Returns false and changes nothing otherwise.
            /// </summary>
            public bool Merge(BuildEvent other)
            {
                if (ExecutionTree.MergeEvents(currentEvent, other.currentEvent))
                {
                    // conserve children
                    if (null != other.children)
                    {
                        children = other.children;
                        allTargets = other.allTargets;
                    }
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Grouping needs this event to be simultaneous, both events to share an EventType, and
            /// the type-specific check to pass; Build calls it on the newer event with the previous
            /// one as argument.
            /// </summary>
            public bool CanBeGroupedWith(BuildEvent other)
            {
                if (isSimultaneous)
                {
                    if (other.currentEvent.EventType == currentEvent.EventType)
                    {
                        return EventCanBeGrouped(currentEvent, other.currentEvent);
                    }
                }
                return false;
            }

            /// <summary>
            /// Leaf events compare their own targets; events with children compare their whole
            /// subtree, but only against other's own targets, not against other's subtree.
            /// </summary>
            public bool Conflicts(BuildEvent other)
            {
                if (null == allTargets)
                {
                    foreach (int target in other.targets)
                    {
                        if (targets.Contains(target))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                return allTargets.Overlaps(other.targets);
            }

            /// <summary>
            /// Collects ids by interface: attacker and defender, the concerned fight object, and
            /// the concerned fighter, except that a card move records its card instead. An event
            /// matching several interfaces adds several ids, and duplicates are kept.
            /// </summary>
            protected void Add(GameEvent evt)
            {
                var attAndDef = evt as WithAttackerDefender;
                if (null != attAndDef)
                {
                    targets.Add(attAndDef.Attacker);
                    targets.Add(attAndDef.Defender);
                }
                var evtCFO = evt as WithConcernedFightObject;
                if (null != evtCFO)
                {
                    targets.Add(evtCFO.ConcernedFightObject);
                }
                var evtCF = evt as WithConcernedFighter;
                if (null != evtCF)
                {
                    if (evt.EventType == EventType.CARD_MOVED)
                    {
                        targets.Add(((CardMovedEvent)evt).Card);
                    }
                    else
                    {
                        targets.Add(evtCF.ConcernedFighter);
                    }
                }
            }

            /// <summary>
            /// allTargets must already exist here, which the constructor ensures before adding any
            /// child.
            /// </summary>
            protected void AddChild(BuildEvent child)
            {
                // conserve ordering of children
                children.Add(child);
                if (child.HasChildren)
                {
                    allTargets.UnionWith(child.allTargets);
                }
                else
                {
                    allTargets.UnionWith(child.targets);
                }
            }

            /// <summary>
            /// Stopped is decided by the parent: every child of an EffectStoppedEvent is later run
            /// through StopEvent instead of ExecuteEvent. ExecutionEvent is a value type, since its
            /// fields are assigned on an unassigned local.
            /// </summary>
            public static implicit operator ExecutionEvent(BuildEvent buildEvent)
            {
                ExecutionEvent newEvent;
                newEvent.current = buildEvent.currentEvent;
                newEvent.parent = buildEvent.parentEvent;
                newEvent.stopped = StopEventChildren(buildEvent.parentEvent);
                return newEvent;
            }
        }

        /// <summary>
        /// Collects events that will run together, mirroring each one into the ExecutionGroup that
        /// is later handed out, and tracks the ids already reserved by its events so that a later
        /// event touching any of them starts a new group.
        /// </summary>
        protected class BuildGroup : List<BuildEvent>
        {
            protected ExecutionGroup m_group = new ExecutionGroup();
            protected HashSet<int> m_targets = new HashSet<int>();

            public new void Add(BuildEvent item)
            {
                base.Add(item);
                m_group.Add(item);
                // Targets of attack events are not reserved, so other events on the same fighters
                // may still join the group.
                if (!EventIsInvisible(item.currentEvent))
                {
                    if (item.HasChildren)
                    {
                        m_targets.UnionWith(item.allTargets);
                    }
                    else
                    {
                        m_targets.UnionWith(item.targets);
                    }
                }
            }

            public bool IsEmpty { get {return (Count == 0);} }

            /// <summary>
            /// Only the candidate's own targets are tested, not those of its subtree.
            /// </summary>
            public bool Allows(BuildEvent item)
            {
                return !m_targets.Overlaps(item.targets);
            }

            /// <summary>
            /// Same pairwise merge as Prepare but over already built children: a run of chained
            /// children collapses into its first member before the next level is built.
            /// </summary>
            public IEnumerator<BuildEvent> GetChildrenEnumerator()
            {
                var enumerable = GetChildrenEnumerable();
                using (var enumerator = enumerable.GetEnumerator())
                {
                    if (enumerator.MoveNext())
                    {
                        BuildEvent previous = enumerator.Current;
                        while (enumerator.MoveNext())
                        {
                            BuildEvent current = enumerator.Current;
                            if (previous.Merge(current))
                            {
                                continue;
                            }
                            yield return previous;
                            previous = current;
                        }
                        yield return previous;
                    }
                }
            }

            /// <summary>
            /// Orders the children of every event in the group for the next level. A single event
            /// gives its children as they are, and a leaf gives nothing.
            /// </summary>
            protected IEnumerable<BuildEvent> GetChildrenEnumerable()
            {
                int itemCount = Count;
                if (1 == itemCount)
                {
                    BuildEvent item = this[0];
                    if (item.HasChildren)
                    {
                        var children = item.children;
                        int itemChildrenCount = children.Count;
                        for (int i = 0;  i < itemChildrenCount; ++i)
                        {
                            yield return children[i];
                        }
                    }
                }
                else if (1 < itemCount)
                {
                    // childrenCount caches each event's child count, zero for leaves, and
                    // maxChildrenEventCount ends as the largest of them.
                    var childrenCount = new int[itemCount];
                    bool differentChildrenEventCount = false;

                    BuildEvent item = this[0];
                    int itemChildrenCount = item.HasChildren ? item.children.Count : 0;
                    int maxChildrenEventCount = itemChildrenCount;
                    childrenCount[0] = itemChildrenCount;
                    for (int i = 1; i < itemCount; ++i)
                    {
                        item = this[i];
                        itemChildrenCount = item.HasChildren ? item.children.Count : 0;
                        childrenCount[i] = itemChildrenCount;
                        // The flag is set as soon as a count differs from the first one, and the
                        // maximum is only raised then.
                        if (maxChildrenEventCount != itemChildrenCount)
                        {
                            differentChildrenEventCount = true;
                            maxChildrenEventCount = Mathf.Max(maxChildrenEventCount, itemChildrenCount);
                        }
                    }

                    if (differentChildrenEventCount)
                    {
                        // Conflict scan for uneven counts: each child of a later event, except its
                        // last, is compared with every child of every earlier event, and a single
                        // overlap abandons interleaving.
                        for (int i = itemCount - 1; i > 0; --i)
                        {
                            int itemChildrenToCheckCount = childrenCount[i] - 1;
                            for (int evtIndex = 0; evtIndex < itemChildrenToCheckCount; ++evtIndex)
                            {
                                item = this[i].children[evtIndex];
                                for (int j = i - 1; j >= 0; --j)
                                {
                                    int previousItemChildrenCount = childrenCount[j];
                                    for (int previousEvtIndex = 0; previousEvtIndex < previousItemChildrenCount; ++previousEvtIndex)
                                    {
                                        BuildEvent previousItem = this[j].children[previousEvtIndex];
                                        if (item.Conflicts(previousItem))
                                        {
                                            // On a conflict the children are played strictly event
                                            // by event: all of the first event's children, then
                                            // the second's, and so on, and nothing else is
                                            // yielded. The outer loop variables are reused here
                                            // and the iterator ends right after.
                                            for (i = 0; i < itemCount; ++i)
                                            {
                                                itemChildrenCount = childrenCount[i];
                                                for (evtIndex = 0; evtIndex < itemChildrenCount; ++evtIndex)
                                                {
                                                    yield return this[i].children[evtIndex];
                                                }
                                            }
                                            yield break;
                                        }
                                    }
                                }
                            }
                        }
                        // With no conflict, children are interleaved right-aligned so that every
                        // event's last child falls in the last round. With counts 3 and 1, max is
                        // 3 and the second event's child index is evtIndex - 2, giving the order
                        // A0, A1, A2, B0.
                        for (int evtIndex = 0; evtIndex < maxChildrenEventCount; ++evtIndex)
                        {
                            for (int i = 0; i < itemCount; ++i)
                            {
                                int itemChildIndex = evtIndex - (maxChildrenEventCount - childrenCount[i]);
                                // A negative index marks a round before a shorter list starts;
                                // events with no children always land here, so their null children
                                // list is never read.
                                if (itemChildIndex >= 0)
                                {
                                    yield return this[i].children[itemChildIndex];
                                }
                            }
                        }
                    }
                    else
                    {
                        // Equal counts: the same conflict scan, every child but the last of a
                        // later event against all children of earlier ones. With zero children
                        // these loops do nothing.
                        int itemChildrenToCheckCount = maxChildrenEventCount - 1;
                        for (int i = itemCount - 1; i > 0; --i)
                        {
                            for (int evtIndex = 0; evtIndex < itemChildrenToCheckCount; ++evtIndex)
                            {
                                item = this[i].children[evtIndex];
                                for (int j = i - 1; j >= 0; --j)
                                {
                                    for (int previousEvtIndex = 0; previousEvtIndex < maxChildrenEventCount; ++previousEvtIndex)
                                    {
                                        BuildEvent previousItem = this[j].children[previousEvtIndex];
                                        if (item.Conflicts(previousItem))
                                        {
                                            for (i = 0; i < itemCount; ++i)
                                            {
                                                for (int evtIndex2 = 0; evtIndex2 < maxChildrenEventCount; ++evtIndex2)
                                                {
                                                    yield return this[i].children[evtIndex2];
                                                }
                                            }
                                            yield break;
                                        }
                                    }
                                }
                            }
                        }
                        // With no conflict, children are interleaved column by column: counts 2
                        // and 2 give A0, B0, A1, B1.
                        for (int evtIndex = 0; evtIndex < maxChildrenEventCount; ++evtIndex)
                        {
                            for (int i = 0; i < itemCount; ++i)
                            {
                                yield return this[i].children[evtIndex];
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Build yields a BuildGroup as an ExecutionGroup through this conversion, handing out
            /// the mirrored group itself.
            /// </summary>
            public static implicit operator ExecutionGroup(BuildGroup buildGroup)
            {
                return buildGroup.m_group;
            }
        }

        /// <summary>
        /// Keyed by parent event, then by the child's EventType; stays null until a callback is
        /// registered, and is dropped after a full run or a cancel.
        /// </summary>
        protected Dictionary<GameEvent, Dictionary<EventType, List<ExecutionCallback>>> m_preExecutionCallbacks;
        protected Dictionary<GameEvent, Dictionary<EventType, List<ExecutionCallback>>> m_postExecutionCallbacks;

        protected ScriptContextStack m_contextStack = new ScriptContextStack();

        /// <summary>
        /// Number of events of the current group still running; set from the group size and
        /// decremented by each event coroutine at its end.
        /// </summary>
        protected int m_executionCount;
        protected bool m_executionCancelled;
        protected readonly List<Coroutine> m_executingCoroutines = new List<Coroutine>();

        /// <summary>
        /// Seconds left before the current group is abandoned; reset to ExecutionTimeout (8 s) at
        /// the start of each group and by ResetExecutionTimeout.
        /// </summary>
        protected float m_executionTimeout;
        private const float ExecutionTimeout = 8;

        public event Func<IEnumerator> OnBeforeExecution;
        public event Func<IEnumerator> OnAfterExecution;

        /// <summary>
        /// Groups are appended to whatever the tree already holds, and the input events are merged
        /// in place by MergeEvents.
        /// </summary>
        public void Build(IEnumerable<GameEvent> list)
        {
            IEnumerator<BuildEvent> enumerator = Prepare(list, null);
            IEnumerator<ExecutionGroup> groupEnumerator = Build(enumerator);
            while(groupEnumerator.MoveNext())
            {
                Add(groupEnumerator.Current);
            }
        }

        /// <summary>
        /// Merges consecutive events pairwise, keeping the first of a merged run and feeding it the
        /// next one, and wraps each survivor in a BuildEvent under parent. An empty list yields
        /// nothing.
        /// </summary>
        protected static IEnumerator<BuildEvent> Prepare(IEnumerable<GameEvent> list, GameEvent parent)
        {
            using (var enumerator = list.GetEnumerator())
            {
                if(enumerator.MoveNext())
                {
                    GameEvent previous = enumerator.Current;
                    while(enumerator.MoveNext())
                    {
                        GameEvent current = enumerator.Current;
                        if (MergeEvents(previous, current))
                        {
                            continue;
                        }
                        yield return new BuildEvent(previous, parent);
                        previous = current;
                    }
                    // The last held event is flushed here, since the loop only emits an event when
                    // the one after it fails to merge.
                    yield return new BuildEvent(previous, parent);
                }
            }
        }

        /// <summary>
        /// A new event joins the current group only if it can be grouped with the previous event
        /// and touches none of the group's reserved ids. When it can't, the group is yielded, its
        /// children are built recursively and emitted right after it, and only then does the event
        /// open a new group. This puts a group's descendants before any later sibling group.
        /// </summary>
        protected IEnumerator<ExecutionGroup> Build(IEnumerator<BuildEvent> enumerator)
        {
            BuildEvent previous = null;
            BuildGroup currentGroup = new BuildGroup();

            while (enumerator.MoveNext())
            {
                BuildEvent current = enumerator.Current;
                if (null != previous)
                {
                    if (current.CanBeGroupedWith(previous) && currentGroup.Allows(current))
                    {
                        currentGroup.Add(current);
                        previous = current;
                        continue;
                    }

                    // Yielded through the implicit conversion to ExecutionGroup; a fresh
                    // BuildGroup replaces it below, so the yielded group gets no further events.
                    yield return currentGroup;

                    var groupEnumerator = currentGroup.GetChildrenEnumerator();
                    var childrenEnumerator = Build(groupEnumerator);
                    while (childrenEnumerator.MoveNext())
                    {
                        yield return childrenEnumerator.Current;
                    }

                    currentGroup = new BuildGroup();
                }
                currentGroup.Add(current);
                previous = current;
            }

            // Flushes the last group and its descendants; an empty input yields no group at all.
            if (!currentGroup.IsEmpty)
            {
                yield return currentGroup;

                var groupEnumerator = currentGroup.GetChildrenEnumerator();
                var childrenEnumerator = Build(groupEnumerator);
                while (childrenEnumerator.MoveNext())
                {
                    yield return childrenEnumerator.Current;
                }
            }
        }

        /// <summary>
        /// Merges second into first only when both share a type and first has no triggered events
        /// yet. first is mutated in place and inherits second's triggered events, so a merged run
        /// keeps the children of its last member. Types not listed never merge.
        /// </summary>
        private static bool MergeEvents(GameEvent first, GameEvent second)
        {
            if (first.EventType == second.EventType && !first.HasTriggeredEvents())
            {
                switch (first.EventType)
                {
                    case EventType.FIGHT_OBJECT_MOVED:
                    {
                        FightObjectMovedEvent evt = (FightObjectMovedEvent)first;
                        FightObjectMovedEvent current = (FightObjectMovedEvent)second;
                        // Consecutive moves of the same object with the same move type chain into
                        // one: A to B then B to C becomes A to C.
                        if (evt.ConcernedFightObject == current.ConcernedFightObject
                            && evt.To == current.From
                            && evt.MoveType == current.MoveType)
                        {
                            evt.To = current.To;
                            evt.TriggeredEvents = current.TriggeredEvents;
                            return true;
                        }
                        break;
                    }
                    case EventType.DAMAGE_GAINED:
                    {
                        DamageGainedEvent evt = (DamageGainedEvent)first;
                        DamageGainedEvent current = (DamageGainedEvent)second;
                        if (evt.ConcernedFightObject == current.ConcernedFightObject)
                        {
                            // Value changes must chain: 10 to 7 then 7 to 4 becomes 10 to 4, with
                            // the two modifications summed.
                            if (evt.Value.ValueAfter == current.Value.ValueBefore)
                            {
                                evt.Value = new ValueModif(evt.Value.ValueBefore, current.Value.ValueAfter, evt.Value.Modification + current.Value.Modification);
                                evt.TriggeredEvents = current.TriggeredEvents;
                                return true;
                            }
                        }
                        break;
                    }
                    case EventType.ARMOR_GAINED:
                    {
                        ArmorGainedEvent evt = (ArmorGainedEvent)first;
                        ArmorGainedEvent current = (ArmorGainedEvent)second;
                        if (evt.ConcernedFightObject == current.ConcernedFightObject)
                        {
                            if (evt.Value.ValueAfter == current.Value.ValueBefore)
                            {
                                evt.Value = new ValueModif(evt.Value.ValueBefore, current.Value.ValueAfter, evt.Value.Modification + current.Value.Modification);
                                evt.TriggeredEvents = current.TriggeredEvents;
                                return true;
                            }
                        }
                        break;
                    }
                    case EventType.LIFE_HEALED:
                    {
                        LifeHealedEvent evt = (LifeHealedEvent)first;
                        LifeHealedEvent current = (LifeHealedEvent)second;
                        if (evt.ConcernedFightObject == current.ConcernedFightObject)
                        {
                            if (evt.Value.ValueAfter == current.Value.ValueBefore)
                            {
                                evt.Value = new ValueModif(evt.Value.ValueBefore, current.Value.ValueAfter, evt.Value.Modification + current.Value.Modification);
                                evt.TriggeredEvents = current.TriggeredEvents;
                                return true;
                            }
                        }
                        break;
                    }
                    case EventType.MOVEMENT_POINT_BOOST:
                    {
                        MovementPointBoostEvent evt = (MovementPointBoostEvent)first;
                        MovementPointBoostEvent current = (MovementPointBoostEvent)second;
                        if (evt.ConcernedFightObject == current.ConcernedFightObject)
                        {
                            if (evt.Value.ValueAfter == current.Value.ValueBefore)
                            {
                                evt.Value = new ValueModif(evt.Value.ValueBefore, current.Value.ValueAfter, evt.Value.Modification + current.Value.Modification);
                                evt.TriggeredEvents = current.TriggeredEvents;
                                return true;
                            }
                        }
                        break;
                    }
                }
            }
            return false;
        }

        private static bool EventIsInvisible(GameEvent evt)
        {
            if (evt is FightAttackEvent)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Per-type grouping rule; types not listed here always group.
        /// </summary>
        private static bool EventCanBeGrouped(GameEvent evt, GameEvent previous)
        {
            if (evt is CardMovedEvent)
            {
                CardMovedEvent a = ((CardMovedEvent)evt);
                CardMovedEvent b = ((CardMovedEvent)previous);
                // Card moves group only when they travel between the same two locations.
                return a.CardLocationFrom == b.CardLocationFrom
                    && a.CardLocationTo == b.CardLocationTo;
            }
            if (evt is FightObjectMovedEvent)
            {
                return !((FightObjectMovedEvent)evt).HasTriggeredEvents();
            }
            if (evt is FightObjectRemovedEvent)
            {
                // disable grouping if the fight object removed is "selectable".
                int cfo = ((FightObjectRemovedEvent)evt).ConcernedFightObject;
                // Removal of an object that has an entry of this state type in the board
                // synchronized state is never grouped; other removals are.
                var character = OmgMain.BoardSynchronizedState.Get<DofusSynchronizedState>(cfo);
                if (null != character)
                {
                    return false;
                }
            }
            return true;
        }

        private static bool StopEventChildren(GameEvent evt)
        {
            return evt is EffectStoppedEvent;
        }

        /// <summary>
        /// Only a fight start can make its children sequential; any other parent gives true.
        /// </summary>
        private static bool EventChildrenAreSimultaneous(GameEvent evt)
        {
            {
                var startEvt = evt as FightStartedEvent;
                if(null != startEvt)
                {
                    return startEvt.SimultaneousAttacks;
                }
            }
            return true;
        }

        public ScriptContextStack ContextStack{ get { return m_contextStack; } }

        /// <summary>
        /// Lets running code restart the current group's countdown.
        /// </summary>
        public void ResetExecutionTimeout()
        {
            m_executionTimeout = ExecutionTimeout;
        }

        public void AddPreExecutionCallback(GameEvent parent, EventType type, ExecutionCallback callback)
        {
            AddExecutionCallback(ref m_preExecutionCallbacks, parent, type, callback);
        }

        public void AddPostExecutionCallback(GameEvent parent, EventType type, ExecutionCallback callback)
        {
            AddExecutionCallback(ref m_postExecutionCallbacks, parent, type, callback);
        }

        /// <summary>
        /// ref lets the first registration create the field itself. Dictionaries and lists are
        /// created on demand, and a callback for an existing parent and type is appended after the
        /// earlier ones.
        /// </summary>
        protected void AddExecutionCallback(
            ref Dictionary<GameEvent, Dictionary<EventType, List<ExecutionCallback>>> target,
            GameEvent parent, EventType type,
            ExecutionCallback callback)
        {
            Dictionary<EventType, List<ExecutionCallback>> dico;
            List<ExecutionCallback> typeCallbacks;
            if (null == target)
            {
                target = new Dictionary<GameEvent, Dictionary<EventType, List<ExecutionCallback>>>();
                dico = new Dictionary<EventType, List<ExecutionCallback>>();
                target.Add(parent, dico);
            }
            else if (target.TryGetValue(parent, out dico))
            {
                if (dico.TryGetValue(type, out typeCallbacks))
                {
                    typeCallbacks.Add(callback);
                    return;
                }
            }
            else
            {
                 dico = new Dictionary<EventType, List<ExecutionCallback>>();
                target.Add(parent, dico);
            }
            typeCallbacks = new List<ExecutionCallback>();
            typeCallbacks.Add(callback);
            dico.Add(type, typeCallbacks);
        }

        /// <summary>
        /// Runs the before hook, then each group in order: every event of the group starts as its
        /// own coroutine on the game singleton, and the loop waits frame by frame until all of them
        /// have decremented m_executionCount.
        /// </summary>
        public IEnumerator Execute()
        {
            GameSingleton gameSingleton = GameSingleton.Instance;

            m_executionCancelled = false;

            if (null != OnBeforeExecution)
            {
                IEnumerator enumerator = OnBeforeExecution();
                if (null != enumerator)
                {
                    yield return enumerator.SafeExecute();
                }
            }

            // Count is re-read on each pass, so a Cancel that clears the list also ends this loop.
            for (int i = 0; i < Count; ++i)
            {
                ExecutionGroup group = this[i];
                m_executionCount = group.Count;
                int eventCount = group.Count;
                for (int j = 0; j < eventCount; ++j)
                {
                    // execute event (child) in parallel
                    ExecutionEvent e = group[j];

                    var coroutine = e.stopped
                        ? gameSingleton.StartCoroutine(StopEvent(e.current, e.parent))
                        : gameSingleton.StartCoroutine(ExecuteEvent(e.current, e.parent));
                    m_executingCoroutines.Add(coroutine);
                }
                m_executionTimeout = ExecutionTimeout;
                // Waits one frame per pass and subtracts the frame time; after 8 seconds without
                // reaching zero, every coroutine of the group is stopped and the next group starts
                // anyway.
                while (m_executionCount > 0)
                {
                    yield return null;

                    m_executionTimeout -= Time.deltaTime;
                    if(m_executionTimeout < 0)
                    {
                        Debug.LogError("[GameEventExecutionTree] Timeout reached !");
                        for(int j = 0; j < eventCount; ++j)
                        {
                            gameSingleton.StopCoroutine(m_executingCoroutines[j]);
                        }
                        break;
                    }
                }
                // A cancel ends the iterator here, after the current group, skipping the after
                // hook and the callback reset.
                m_executingCoroutines.Clear();
                if (m_executionCancelled)
                {
                    yield break;
                }
            }

            // Callbacks only live for one full run.
            m_preExecutionCallbacks = null;
            m_postExecutionCallbacks = null;

            if (null != OnAfterExecution)
            {
                IEnumerator enumerator = OnAfterExecution();
                if (null != enumerator)
                {
                    yield return enumerator.SafeExecute();
                }
            }
        }

        public void Cancel()
        {
            Debug.Log("[GameEventExecutionTree] Cancelling...");
            m_executionCancelled = true;
            Clear();
            if (null != m_preExecutionCallbacks)
            {
                m_preExecutionCallbacks.Clear();
                m_preExecutionCallbacks = null;
            }
            if (null != m_postExecutionCallbacks)
            {
                m_postExecutionCallbacks.Clear();
                m_postExecutionCallbacks= null;
            }
        }

        /// <summary>
        /// Pushes the event's script context, if any, tagged with its parent, then runs pre
        /// callbacks, the executor, and post callbacks; callbacks only run for events with a
        /// parent. The decrement at the end is what Execute waits for.
        /// </summary>
        protected IEnumerator ExecuteEvent(GameEvent current, GameEvent parent)
        {
            IEventExecutor executor = GameEventLogic.GetExecutor(current);

            ScriptContext scriptContext = executor.CreateScriptContext(current);
            if (null != scriptContext)
            {
                m_contextStack.Push(scriptContext, parent);
            }

            if (null != m_preExecutionCallbacks && null != parent)
            {
                yield return ExecuteCallbacks(m_preExecutionCallbacks, current, parent);
            }

            yield return executor.Execute(current, parent).SafeExecute();

            if (null != m_postExecutionCallbacks && null != parent)
            {
                yield return ExecuteCallbacks(m_postExecutionCallbacks, current, parent);
            }

            m_executionCount--;
        }

        /// <summary>
        /// Like ExecuteEvent but calls the executor's Stop, with no callbacks and no SafeExecute
        /// wrapping.
        /// </summary>
        protected IEnumerator StopEvent(GameEvent current, GameEvent parent)
        {
            IEventExecutor executor = GameEventLogic.GetExecutor(current);

            ScriptContext scriptContext = executor.CreateScriptContext(current);
            if (null != scriptContext)
            {
                m_contextStack.Push(scriptContext, parent);
            }

            yield return executor.Stop(current, parent);

            m_executionCount--;
        }

        /// <summary>
        /// Finds callbacks registered for this parent and this event's type and runs them one after
        /// another, waiting for each. The list is copied first, so callbacks added while these run
        /// only take effect for a later event.
        /// </summary>
        protected IEnumerator ExecuteCallbacks(Dictionary<GameEvent, Dictionary<EventType, List<ExecutionCallback>>> callbacks, GameEvent current, GameEvent parent)
        {
            Dictionary<EventType, List<ExecutionCallback>> dico;
            List<ExecutionCallback> typeCallbacks;
            if (callbacks.TryGetValue(parent, out dico)
                && dico.TryGetValue(current.EventType, out typeCallbacks))
            {
                var callbackArray = typeCallbacks.ToArray();
                int callbackCount = callbackArray.Length;
                for (int i = 0; i < callbackCount; ++i)
                {
                    yield return callbackArray[i].Execute(current);
                }
            }
        }
    }
}
