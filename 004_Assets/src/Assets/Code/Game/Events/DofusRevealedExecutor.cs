/*
 * Reveals a Dofus's type. ExecuteImmediate marks the synchronized state as revealed and stores its
 * type. The Execute coroutine passes the stored ScriptContextIsoObject to RevealDofus, which
 * updates the DofusView and plays the reveal script. RevealDofus is public and static, so it can
 * be driven without going through this executor's Execute.
 */
using System.Collections;
using UnityEngine;

using Pelnerix.OMG.Games.Data.Events;


using static Assets.Code.Game.Events.GameEventLogicExecutor;
namespace Assets.Code.Game.Events
{
    public class DofusRevealedExecutor : EventExecutor<DofusRevealedEvent>
    {
        private static readonly DofusRevealedExecutor m_instance = new DofusRevealedExecutor();

        public static DofusRevealedExecutor Instance { get { return m_instance; } }

        protected override void ExecuteImmediate(DofusRevealedEvent evt, GameEvent parent)
        {
            var state = OmgMain.BoardSynchronizedState.Get<DofusSynchronizedState>(evt.ConcernedFightObject);
            if (state != null)
            {
                state.revealed = true;
                // The raw event value is cast to the DofusType enum without a range check.
                state.type = (com.pelnerix.omg.data.DofusType)evt.DofusType;
            }
            else
            {
                Debug.LogError("DofusRevealedExecutor: could not find a DofusSynchronizedState #" + evt.ConcernedFightObject);
            }

            base.ExecuteImmediate(evt, parent);
        }

        protected override ScriptContext CreateScriptContext(DofusRevealedEvent evt)
        {
            // Only a DofusView is accepted; otherwise an error is logged and no context is built.
            var dofusOption = OmgMain.GetFightObject<DofusView>(evt.ConcernedFightObject);
            if (dofusOption.HasValue)
            {
                return new ScriptContextIsoObject(evt, dofusOption.Value);
            }

            Debug.LogError("DofusRevealedExecutor: Dofus with FightObject " + evt.ConcernedFightObject + " could not be found.");
            return null;
        }

        protected override IEnumerator Execute(DofusRevealedEvent evt, GameEvent parent)
        {
            var scriptContext = ContextStack.Get<ScriptContextIsoObject>(evt);
            if (scriptContext != null)
            {
                yield return RevealDofus(evt, scriptContext);
            }

            yield return base.Execute(evt, parent);
        }

        static public IEnumerator RevealDofus(DofusRevealedEvent evt, ScriptContextIsoObject scriptContext)
        {
            // The cast assumes the context holds a DofusView and throws otherwise.
            var dofus = (DofusView)scriptContext.isoObject;
            dofus.Type = (com.pelnerix.omg.data.DofusType)evt.DofusType;
            // Type is set before this check, so a Dofus at 0 life or one already revealed still
            // gets its type but no reveal script. For example, Life 0 skips the script.
            if (dofus.Life > 0 && !dofus.Revealed)
            {
                var script = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.DofusRevealed);
                if (null != script)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, scriptContext);
                }
            }
        }
    }
}
