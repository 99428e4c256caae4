/*
 * Runs game-event callback coroutines under one of three overlap modes, and keeps a list that
 * records executed events with their parent and stopped flag. ExecutionCallback uses one counter
 * per instance, shared by all concurrent Execute calls. Once and Synchronized modes read that
 * counter to coordinate calls that overlap.
 */
using Pelnerix.OMG.Games.Data.Events;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class ExecutionCallback
    {
        /// <summary>
        /// All runs every call on its own. Once runs only the first of overlapping calls and makes
        /// the others wait for it. Synchronized runs every call but holds each one until all
        /// overlapping calls have finished.
        /// </summary>
        public enum Mode
        {
            All,
            Once,
            Synchronized
        }

        public Mode mode;
        public Func<GameEvent, IEnumerator> function;

        /// <summary>
        /// Number of Execute calls still inside the function in Once or Synchronized mode; All mode
        /// never touches it.
        /// </summary>
        protected int m_executionCount;

        public IEnumerator Execute(GameEvent e)
        {
            if (function != null)
            {
                switch (mode)
                {
                    case Mode.All:
                        {
                            var executionCallback = function(e);                        
                            if (executionCallback != null)
                                yield return executionCallback.SafeExecute();
                        }
                        yield break;

                    case Mode.Once:
                        // A run is already in progress, so this call skips the function and polls
                        // at each end of frame until that run sets the counter back to 0.
                        if (m_executionCount > 0)
                        {
                            var waitForEndOfFrame = new WaitForEndOfFrame();
                            while (m_executionCount > 0)
                                yield return waitForEndOfFrame;
                            yield break;
                        }
                        else {
                            var executionCallback = function(e);
                            if (executionCallback != null)
                            {
                                // The counter is set only when the function returned a coroutine,
                                // so a null result leaves it at 0 and blocks no later caller.
                                m_executionCount = 1;
                                yield return executionCallback.SafeExecute();
                                m_executionCount = 0;
                            }
                        }  
                        yield break;

                    case Mode.Synchronized:
                        break;

                    default:
                        yield break;
                }
                
                // Example: calls A and B overlap, so the count goes 1 then 2. A finishes first and
                // the count drops to 1, so A waits. B finishes, the count reaches 0, and both
                // resume.
                m_executionCount++;

                {
                    var executionCallback = function(e);
                    if (executionCallback != null)
                        yield return executionCallback.SafeExecute();
                }

                m_executionCount--;

                if (m_executionCount > 0) {
                    var waitForEndOfFrame = new WaitForEndOfFrame();
                    while (m_executionCount > 0)
                        yield return waitForEndOfFrame;
                }
            }
        }
    }

    /// <summary>
    /// This is a list of game events with their parent
    /// </summary>
    public class ExecutionGroup : List<ExecutionEvent>
    {
        public void Add(GameEvent current, GameEvent parent, bool stopped)
        {
            ExecutionEvent executionEvent;
            // All three fields are set before the value is added, because the local is declared
            // without an initializer.
            executionEvent.current = current;
            executionEvent.parent = parent;
            executionEvent.stopped = stopped;

            this.Add(executionEvent);
        }

        /// <summary>
        /// Get the current event of the last entry, or null when the group is empty
        /// </summary>
        public GameEvent Last()
        {
            var count = this.Count;
            if(count > 0)
            {
                return this[count - 1].current;
            }
            return null;
        }
    }
}
