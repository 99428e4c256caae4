/*
 * Removes a property from a fight object or a fighter when a property-unapplied event is executed
 * or stopped, and does it in two phases. The immediate overrides update the synchronized board
 * state, or the fighter record when there is none, before the base handling runs.
 * CreateScriptContext builds an iso-object context only when the concerned object is both a
 * WithProperty and an IsoObject. The coroutine overrides then take that context from the shared
 * context stack, unset the property on its target and play the removal script, before yielding to
 * the base coroutine. Execute and Stop perform the same removal.
 */
using System.Collections;
using Assets.Code.Game.Main;
using Pelnerix.Core;
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class PropertyUnappliedExecutor : EventExecutor<PropertyUnappliedEvent>
    {
        private static readonly PropertyUnappliedExecutor m_instance = new PropertyUnappliedExecutor();

        public static PropertyUnappliedExecutor Instance
        {
            get { return m_instance; }
        }

        protected override void ExecuteImmediate(PropertyUnappliedEvent evt, GameEvent parent)
        {
            RemovePropertyImmediate(evt);
            base.ExecuteImmediate(evt, parent);
        }

        protected override void StopImmediate(PropertyUnappliedEvent evt, GameEvent parent)
        {
            RemovePropertyImmediate(evt);
            base.StopImmediate(evt, parent);
        }

        /// <summary>
        /// The synchronized board state takes priority: when the id matches an entry there, the
        /// fighter lookup is skipped. Only when neither lookup matches is an error logged, and
        /// nothing changes.
        /// </summary>
        private static void RemovePropertyImmediate(PropertyUnappliedEvent evt)
        {
            FightObjectSynchronizedState synchronizedState = OmgMain.BoardSynchronizedState.Get(evt.ConcernedFightObject);
            if (synchronizedState != null)
            {
                synchronizedState.UnsetProperty((SummonProperty)evt.Property);
                return;
            }

            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedFightObject);
            if (fighter != null)
            {
                SummonProperty p = (SummonProperty)evt.Property;
                fighter.UnsetProperty(p);
                // Only the allied fighter's action-point properties lead to a refresh of the card
                // action points for that fighter's side.
                if (fighter == OmgMain.FightInfo.Allied && (p == SummonProperty.ActionPointNextTurn || p == SummonProperty.ActionPointsThisTurn))
                {
                    OmgMain.FrontGameUI.RefreshCardsActionPoints(OmgMain.FightInfo.GetSide(fighter.Index));
                }
                return;
            }

            Debug.LogError("PropertyUnappliedExecutor: Could not find a FightObject or a Fighter #" + evt.ConcernedFightObject);
        }

        protected override ScriptContext CreateScriptContext(PropertyUnappliedEvent evt)
        {
            Option<WithProperty> withProperty = OmgMain.GetObjectWithId<WithProperty>(evt.ConcernedFightObject);
            if (withProperty.HasValue)
            {
                IsoObject isoObj = withProperty.Value as IsoObject;
                // An object that carries properties but is not an IsoObject gets no context, so
                // RemoveProperty later does nothing for it.
                if (null != isoObj)
                {
                    return new ScriptContextIsoObject(evt, isoObj);
                }
            }
            return null;
        }

        protected override IEnumerator Execute(PropertyUnappliedEvent evt, GameEvent parent)
        {
            yield return RemoveProperty(evt);
            yield return base.Execute(evt, parent);
        }

        protected override IEnumerator Stop(PropertyUnappliedEvent evt, GameEvent parent)
        {
            yield return RemoveProperty(evt);
            yield return base.Stop(evt, parent);
        }

        protected IEnumerator RemoveProperty(PropertyUnappliedEvent evt)
        {
            // If the stack holds no iso-object context for this event, neither the property nor
            // any script is touched.
            ScriptContextIsoObject isoObjectContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (isoObjectContext != null)
            {
                WithProperty target = (WithProperty)isoObjectContext.target;
                SummonProperty prop = (SummonProperty)evt.Property;
                target.UnsetProperty(prop);
                // ORing with int.MinValue sets the sign bit, so property 5 becomes the key
                // -2147483643. The removal script is looked up under that key, and a missing entry
                // just skips the script.
                FightObjectPropertyEffect negativeProp = (FightObjectPropertyEffect)((int)prop | int.MinValue);
                ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(negativeProp);
                
                if (null != script)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, isoObjectContext);
                }
            }
        }
    }
}
