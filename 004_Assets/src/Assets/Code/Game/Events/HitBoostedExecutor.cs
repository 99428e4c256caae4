/*
 * Plays vulnerability effects on a summon whose hit value changes: an added-vulnerability script
 * on execute when the value moved, and a removed-vulnerability script on stop once it reaches
 * zero. Both read the event's IsoObject context from the shared context stack and skip the script
 * when the context or the dictionary entry is missing.
 */
using System.Collections;
using Pelnerix.Core;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class HitBoostedExecutor : EventExecutor< HitBoostedEvent >
    {
        private static readonly HitBoostedExecutor m_instance = new HitBoostedExecutor( );
        public static HitBoostedExecutor Instance { get { return m_instance; } }

        /// <summary>
        /// Only a fight object owned by a SummonController gets a context; any other or missing
        /// object logs a warning and returns null.
        /// </summary>
        protected override ScriptContext CreateScriptContext( HitBoostedEvent evt )
        {
            var controlerOption = OmgMain.GetFightObject<SummonController>( evt.ConcernedFightObject );
            if( controlerOption.HasValue )
            {
                return new ScriptContextIsoObject( evt, controlerOption.Value );
            }
			
            Debug.LogWarning( "HitBoostedExecutor: Could not find SummonController " + evt.ConcernedFightObject + "." );
            return null;
        }

        protected override IEnumerator Execute( HitBoostedEvent evt, GameEvent parent )
        {
            // E.g. 1 to 3 gives 2 and plays the effect; 2 to 2 gives 0 and returns before
            // base.Execute; a drop such as 3 to 1 is also nonzero and plays the same added effect.
            var modification = evt.Value.ValueAfter - evt.Value.ValueBefore;
            if ( modification == 0)
            {
                yield break;
            }

            var context = GameEventLogicExecutor.ContextStack.Get < ScriptContextIsoObject >( evt );
            if( null != context )
            {
                yield return ExecuteScript( FightObjectCapacityEffect.VulnerabilityAdded, context );
            }
            
            yield return base.Execute( evt, parent );
        }
		
        protected override IEnumerator Stop( HitBoostedEvent evt, GameEvent parent )
        {
            var context = GameEventLogicExecutor.ContextStack.Get < ScriptContextIsoObject >( evt );
            if( null != context )
            {
                // Only a stop that leaves the value at 0, e.g. 1 to 0, plays the removal effect;
                // partial drops just run the base stop.
                if ( evt.Value.ValueAfter == 0)
                {
                    yield return ExecuteScript( FightObjectCapacityEffect.VulnerabilityRemoved, context );
                }
            }
			
            yield return base.Stop( evt, parent );
        }

        private static IEnumerator ExecuteScript( FightObjectCapacityEffect fxEffect, ScriptContextIsoObject context )
        {
            var script = OmgMain.FightObjectScriptDictionary.Get( fxEffect );
            if( null != script )
            {
                yield return OmgMain.ScriptManager.ExecuteScript( script, context );
            }
        }
    }
}
