/*
 * Applies a property to whatever the event's id names, either a fight object on the board or a
 * player. ExecuteImmediate looks in BoardSynchronizedState first and falls back to FightInfo's
 * fighters, refreshing hand action points for the two action point properties. In the visual pass,
 * CreateScriptContext wraps an object that has WithProperty and is an IsoObject. Execute sets the
 * property on it and plays the script keyed by that property.
 */
using System.Collections;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;

namespace Assets.Code.Game.Events
{
    public class PropertyAppliedExecutor : EventExecutor<PropertyAppliedEvent>
    {
        static readonly PropertyAppliedExecutor m_instance = new PropertyAppliedExecutor();
        public static PropertyAppliedExecutor Instance {
            get
            {
                return m_instance;
            }
        }

        #region EVENT LOGIC EXECUTION

        protected override void ExecuteImmediate(PropertyAppliedEvent evt, GameEvent parent)
        {
            // The id is tried as a fight object first and as a fighter second, so a board object
            // found under the id always takes precedence.
            FightObjectSynchronizedState fo = OmgMain.BoardSynchronizedState.Get(evt.ConcernedFightObject);

            if(null != fo)
            {
                fo.SetProperty((SummonProperty)evt.Property);
            }
            else
            {
                Fighter fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedFightObject);

                if (null != fighter)
                {
                    SummonProperty property = (SummonProperty)evt.Property;

                    fighter.SetProperty(property);

                    // Only ActionPointNextTurn and ActionPointsThisTurn trigger a refresh of the
                    // cards' action points.
                    if(property == SummonProperty.ActionPointNextTurn || property == SummonProperty.ActionPointsThisTurn)
                    {
                        OmgMain.FrontGameUI.RefreshCardsActionPoints(OmgMain.FightInfo.GetSide(fighter.Index));
                    }
                }
                else
                {
                    UnityEngine.Debug.LogError("PropertyAppliedExecutor: Could not find a FightObject or a Fighter #" + evt.ConcernedFightObject);
                }
            }

            base.ExecuteImmediate(evt, parent);
        }

        #endregion

        #region VISUAL LOGIC EXECUTION

        protected override ScriptContext CreateScriptContext(PropertyAppliedEvent evt)
        {
            Pelnerix.Core.Option<WithProperty> fightObjectWithProperty = OmgMain.GetFightObject<WithProperty>(evt.ConcernedFightObject);
            if(fightObjectWithProperty.HasValue)
            {
                IsoObject isoObject = fightObjectWithProperty.Value as IsoObject;
                // An object with WithProperty that is not an IsoObject gets no context, and
                // Execute then skips both the property set and the script.
                if(null != isoObject)
                {
                    return new ScriptContextIsoObject(evt, isoObject);
                }
            }

            return null;
        }

        protected override IEnumerator Execute(PropertyAppliedEvent evt, GameEvent parent)
        {
            ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (null != context)
            {
                WithProperty withProperty = (WithProperty)context.target;

                SummonProperty property = (SummonProperty)evt.Property;
                withProperty.SetProperty(property);

                // The property is cast straight to FightObjectPropertyEffect, so the script key is
                // the same number as the property.
                FightObjectPropertyEffect propEffect = (FightObjectPropertyEffect)property;

                ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(propEffect);

                if (null != script)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                }
            }

            yield return base.Execute(evt, parent);
        }

        protected override IEnumerator Stop(PropertyAppliedEvent evt, GameEvent parent)
        {
            // Returns the base coroutine directly; this method undoes nothing when the property
            // stops.
            return base.Stop(evt, parent);
        }

        #endregion
    }
}
