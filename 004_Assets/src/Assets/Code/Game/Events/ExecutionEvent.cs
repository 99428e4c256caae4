/*
 * A mutable struct pairing an executing game event with its parent and a stopped flag; assignments
 * copy it.
 */
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
    public struct ExecutionEvent
    {
        public GameEvent current;
        public GameEvent parent;
        public bool stopped;
    }
}
