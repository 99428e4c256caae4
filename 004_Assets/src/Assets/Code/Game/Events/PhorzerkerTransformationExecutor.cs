/*
 * Builds the visual context for a PhorzerkerTransformationEvent and adds no logic step of its own.
 * CreateScriptContext looks up two fight objects, the event's concerned object and the one named
 * by Phorrer, and combines them in a ScriptContextPhorzerker.
 */
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
    public class PhorzerkerTransformationExecutor : EventExecutor<PhorzerkerTransformationEvent>
    {
        static readonly PhorzerkerTransformationExecutor m_instance = new PhorzerkerTransformationExecutor();
        public static PhorzerkerTransformationExecutor Instance {
            get
            {
                return m_instance;
            }
        }

        #region EXECUTION

        protected override ScriptContext CreateScriptContext(PhorzerkerTransformationEvent evt)
        {
            Pelnerix.Core.Option<FightObject> fightObjectPhorrer = OmgMain.GetFightObject<FightObject>(evt.ConcernedFightObject);
            Pelnerix.Core.Option<FightObject> normalDude = OmgMain.GetFightObject<FightObject>(evt.Phorrer);
            // Both objects must be found; if either is missing, a warning is logged and null is
            // returned, leaving no context for this event.
            if(fightObjectPhorrer.HasValue && normalDude.HasValue)
            {
                return new ScriptContextPhorzerker(evt, fightObjectPhorrer.Value, normalDude.Value);
            }
            else
            {
                UnityEngine.Debug.LogWarning("PhorzerkerTransformationExecutor: Could not find SummonControllers " + evt.ConcernedFightObject + " and " + evt.Phorrer + ".");
            }

            return null;
        }

        #endregion
    }
}
