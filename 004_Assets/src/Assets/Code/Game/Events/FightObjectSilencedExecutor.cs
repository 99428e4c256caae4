/*
 * Silences a fight object in two places: ExecuteImmediate sets isSilenced in the synchronized
 * board state, and Execute sets the view object's IsSilenced flag before the Silenced effect
 * script plays. A missing state or view object is only logged, and base processing continues
 * either way.
 */
using System.Collections;
using Pelnerix.Core;
using Pelnerix.OMG.Games.Data;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class FightObjectSilencedExecutor : EventExecutor<FightObjectSilencedEvent>
    {
        private static readonly FightObjectSilencedExecutor m_instance = new FightObjectSilencedExecutor();
        public static FightObjectSilencedExecutor Instance { get { return m_instance; } }

        protected override void ExecuteImmediate(FightObjectSilencedEvent evt, GameEvent parent)
        {
            var state = OmgMain.BoardSynchronizedState.Get(evt.ConcernedFightObject);
            if (state != null)
            {
                state.isSilenced = true;
            }
            else
            {
                // A missing state is logged at plain Log level, unlike the warnings elsewhere. The
                // silence is still applied to the view later if a context exists.
                Debug.Log("FightObjectSilencedExecutor: could not find FightObjectSynchronizedState #" + evt.ConcernedFightObject);
            }

            base.ExecuteImmediate(evt, parent);
        }

        protected override ScriptContext CreateScriptContext(FightObjectSilencedEvent evt)
        {
            var fightObject = OmgMain.GetFightObject<FightObject>(evt.ConcernedFightObject);
            if (fightObject.HasValue)
                return new ScriptContextIsoObject(evt, fightObject.Value);

            Debug.LogWarning("FightObjectSilencedExecutor: Could not find FightObject " + evt.ConcernedFightObject + ".");

            return null;
        }

        protected override IEnumerator Execute(FightObjectSilencedEvent evt, GameEvent parent)
        {
            var context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (context != null)
            {
                var fightObject = (FightObject)context.isoObject;

                // The flag is set before the script plays, and it stays set even when no Silenced
                // script is registered.
                fightObject.IsSilenced = true;

                var script = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventEffect.Silenced);
                if (null != script)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                }
            }
            yield return base.Execute(evt, parent);
        }
    }
}
