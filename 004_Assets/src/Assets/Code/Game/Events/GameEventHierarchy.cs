/*
 * Records, for each game event, an item linking it to its parent, and searches either up that
 * chain or over all stored events for an event of a given kind.
 */
using System.Collections.Generic;
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
    public class HierarchyItem
    {
        public readonly GameEvent gameEvent;
        public readonly HierarchyItem parent;

        public HierarchyItem(GameEvent gameEvt, HierarchyItem parentItem)
        {
            gameEvent = gameEvt;
            parent = parentItem;
        }
    }

    public class GameEventHierarchy : Dictionary<GameEvent, HierarchyItem>
    {
        /// <summary>
        /// Returns the first stored event of type T in the dictionary's enumeration order, or null.
        /// </summary>
        public T GetRootEvent<T>() where T: class, GameEvent
        {
            foreach (var evt in Keys)
            {
                if (evt is T)
                {
                    return (T)evt;
                }
            }
            return null;
        }

        public T GetParentEvent<T>(GameEvent evt) where T: GameEvent
        {
            return (T)GetParentEvent(evt, e=> e is T);
        }

        /// <summary>
        /// The walk starts with evt's own item, so evt itself is tested before its ancestors; the
        /// result is null if evt is not stored or nothing matches.
        /// </summary>
        public GameEvent GetParentEvent(GameEvent evt, System.Predicate<GameEvent> predicate)
        {
            HierarchyItem item;
            if (TryGetValue(evt, out item)) do
            {
                GameEvent parent = item.gameEvent;
                if (predicate(parent))
                {
                    return parent;
                }
                item = item.parent;
            }
            while (null != item);
            return null;
        }
    }
}
