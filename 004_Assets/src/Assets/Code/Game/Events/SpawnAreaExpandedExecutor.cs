/*
 * Grows a fighter's spawn area on a spawn-area-expanded event and lets other code hook into the
 * visual expansion. ExecuteImmediate stores the new size on the fighter. Execute runs the
 * OnBeforeExpand handlers through RunHandlers, expands the area on the playground, then runs the
 * OnAfterExpand handlers, before the base coroutine.
 */
using System;
using System.Collections;
using Assets.Code.Game.Main;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class SpawnAreaExpandedExecutor : EventExecutor<SpawnAreaExpandedEvent>
    {
        /// <summary>
        /// Subscribers return coroutines that Execute waits on: one event fires just before the
        /// playground expansion and the other just after it.
        /// </summary>
        public event Func<SpawnAreaExpandedEvent, IEnumerator> OnBeforeExpand;
        public event Func<SpawnAreaExpandedEvent, IEnumerator> OnAfterExpand;

        private static readonly SpawnAreaExpandedExecutor m_instance = new SpawnAreaExpandedExecutor();

        public static SpawnAreaExpandedExecutor Instance
        {
            get { return m_instance; }
        }

        protected override void ExecuteImmediate(SpawnAreaExpandedEvent evt, GameEvent parent)
        {
            Fighter owner = OmgMain.FightInfo.GetFighter(evt.ConcernedPlayer);
            if (owner != null)
            {
                owner.spawnAreaSize = evt.Modif.ValueAfter;
            }
            else
            {
                Debug.LogError("SpawnAreaExpandedExecutor: Could not find fighter #" + evt.ConcernedPlayer);
            }

            base.ExecuteImmediate(evt, parent);
        }

        protected override IEnumerator Execute(SpawnAreaExpandedEvent evt, GameEvent parent)
        {
            if (OnBeforeExpand != null)
            {
                yield return RunHandlers(OnBeforeExpand, evt);
            }

            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedPlayer);
            // Passes the event's after-value as the new size, the same value ExecuteImmediate
            // stored on the fighter.
            OmgMain.Playground.ExpandSpawnArea(fighter, evt.Modif.ValueAfter);

            if (OnAfterExpand != null)
            {
                yield return RunHandlers(OnAfterExpand, evt);
            }

            yield return base.Execute(evt, parent);
        }
    }
}
