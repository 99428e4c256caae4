/*
 * Applies a heal to the board's synchronized state right away and, when animated, plays the heal
 * script and the life animation on the healed object. The immediate step writes the absolute
 * ValueAfter, so the synchronized life matches the event whatever it held before; the animated
 * step reads the context stacked for the event.
 */
using System.Collections;
using Pelnerix.Core;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class LifeHealedExecutor : EventExecutor< LifeHealedEvent >
    {
        private static readonly LifeHealedExecutor m_instance = new LifeHealedExecutor( );
        public static LifeHealedExecutor Instance { get { return m_instance; } }

        protected override void ExecuteImmediate( LifeHealedEvent evt, GameEvent parent )
        {
            // Looks up summon state first and falls back to Dofus state; the error is logged only
            // when neither exists, and the base call still runs.
            var synchronizedStateSummon = OmgMain.BoardSynchronizedState.Get< SummonSynchronizedState>( evt.ConcernedFightObject );
            if( synchronizedStateSummon != null )
            {
                synchronizedStateSummon.life = evt.Value.ValueAfter;
            }
            else
            {
                var synchronizedStateDofus = OmgMain.BoardSynchronizedState.Get<DofusSynchronizedState>(evt.ConcernedFightObject);
                if (synchronizedStateDofus != null)
                {
                    synchronizedStateDofus.life = evt.Value.ValueAfter;
                }
                else
                {
                    Debug.LogError("LifeHealedExecutor: could not find SummonSynchronizedState #" + evt.ConcernedFightObject);
                }
            }

            base.ExecuteImmediate( evt, parent );
        }

        protected override ScriptContext CreateScriptContext( LifeHealedEvent evt)
        {
            // The object must both carry life and be an IsoObject to get a context; otherwise a
            // warning is logged and null returned.
            var summonOption = OmgMain.GetFightObject<WithLife>( evt.ConcernedFightObject );
            if( summonOption.HasValue )
            {
                var isoObject = summonOption.Value as IsoObject;
                if( null != isoObject )
                {
                    return new ScriptContextIsoObject( evt, isoObject );
                }
            }
            Debug.LogWarning( "LifeHealedExecutor: Could not find IsoObject<WithLife> " + evt.ConcernedFightObject + "." );
            return null;
        }

        protected override IEnumerator Execute( LifeHealedEvent evt, GameEvent parent )
        {
            var evtValue = evt.Value;
            // E.g. 5 to 8 gives 3 and plays the heal; 8 to 8 gives 0 and exits before the script,
            // the animation and the base call.
            var modification = evtValue.ValueAfter - evtValue.ValueBefore;
            if ( modification == 0)
            {
                yield break;
            }

            var context = GameEventLogicExecutor.ContextStack.Get< ScriptContextIsoObject >( evt );
            if( null != context )
            {
                var script = OmgMain.FightObjectScriptDictionary.Get( FightObjectEventEffect.Heal );
                if( null != script )
                {
                    yield return OmgMain.ScriptManager.ExecuteScript( script, context );
                }
                // The script runs before the life animation, which drives the display to
                // ValueAfter, 8 in the example above.
                var fightObject = (WithLife)(object)context.target;
                if( null != fightObject)
                {
                    yield return fightObject.AnimateLife( evtValue.ValueAfter );
                }
            }
            yield return base.Execute( evt, parent );
        }
    }
}
