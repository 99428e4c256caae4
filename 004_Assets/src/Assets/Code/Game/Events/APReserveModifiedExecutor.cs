/*
 * Applies a change to a fighter's action point reserve in two phases. ExecuteImmediate writes the
 * event's after-value into the fighter's actionPointReserve, and logs an error if the fighter is
 * missing. The coroutine Execute then awaits any OnAfterAPReserveModified handlers before
 * animating the reserve display from the before-value to the after-value.
 */
using System;
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class APReserveModifiedExecutor : EventExecutor<APReserveModifiedEvent>
    {
        private static readonly APReserveModifiedExecutor m_instance = new APReserveModifiedExecutor();
        public static APReserveModifiedExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        /// <summary>
        /// Each subscriber returns a coroutine that Execute runs through RunHandlers before the UI
        /// update; with no subscribers this step is skipped.
        /// </summary>
        public event Func<APReserveModifiedEvent, IEnumerator> OnAfterAPReserveModified;

        protected override void ExecuteImmediate(APReserveModifiedEvent evt, GameEvent parent)
        {
            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.FightObject);
            if (fighter != null)
            {
                fighter.actionPointReserve = evt.Value.ValueAfter;
            }
            else
            {
                Debug.LogError("APReserveModifiedExecutor: Could not find Fighter #" + evt.FightObject);
            }

            base.ExecuteImmediate(evt, parent);
        }

        protected override IEnumerator Execute(APReserveModifiedEvent evt, GameEvent parent)
        {
            if (OnAfterAPReserveModified != null)
            {
                yield return RunHandlers(OnAfterAPReserveModified, evt);
            }
            // The fighter is looked up again here, and a missing fighter just skips the UI update
            // without logging.
            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.FightObject);
            if (fighter != null)
            {
                fighter.UpdateActionPointReserveUI(evt.Value.ValueBefore, evt.Value.ValueAfter);
            }

            yield return base.Execute(evt, parent);
        }
    }
}
