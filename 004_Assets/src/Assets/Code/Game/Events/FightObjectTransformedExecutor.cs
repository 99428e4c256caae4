/*
 * Builds the context for a transformation event around the concerned fight object and leaves
 * execution to the base executor. A removal triggered under this event is what
 * FightObjectRemovedExecutor treats as a transformation. An object that can't be found is warned
 * about and gets no context.
 */
using Pelnerix.OMG.Games.Data;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class FightObjectTransformedExecutor : EventExecutor<FightObjectTransformedEvent>
    {
        private static readonly FightObjectTransformedExecutor m_instance = new FightObjectTransformedExecutor();
        public static FightObjectTransformedExecutor Instance { get { return m_instance; } }

        protected override ScriptContext CreateScriptContext(FightObjectTransformedEvent evt)
        {
            var fightObject = OmgMain.GetFightObject<FightObject>(evt.ConcernedFightObject);
            if (fightObject.HasValue)
                return new ScriptContextIsoObject(evt, fightObject.Value);

            Debug.LogWarning("FightObjectTransformedExecutor: Could not find SummonController " + evt.ConcernedFightObject + ".");

            return null;
        }
    }
}
