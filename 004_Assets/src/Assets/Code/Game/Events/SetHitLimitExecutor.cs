/*
 * Plays visual scripts when a hit limit is set on an object or removed from it, without changing
 * any stored state. CreateScriptContext picks the context type from the concerned object: an
 * IsoObject gets an iso-object context, and a Fighter gets a god-view context on its playground
 * avatar. Execute plays the other-added script and Stop plays the other-removed script, each on
 * the context the shared stack holds for the event. Each then yields to the base coroutine.
 */
using System.Collections;
using Assets.Code.Game.Main;
using Pelnerix.Core;
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class SetHitLimitExecutor : EventExecutor<SetHitLimitEvent>
    {
        private static readonly SetHitLimitExecutor m_instance = new SetHitLimitExecutor();

        public static SetHitLimitExecutor Instance
        {
            get { return m_instance; }
        }

        protected override ScriptContext CreateScriptContext(SetHitLimitEvent evt)
        {
            Option<WithProperty> withProperty = OmgMain.GetObjectWithId<WithProperty>(evt.ConcernedFightObject);
            if (withProperty.HasValue)
            {
                // The IsoObject check runs first, so an object that is both an IsoObject and a
                // Fighter gets the iso-object context.
                IsoObject isoObj = withProperty.Value as IsoObject;
                if (null != isoObj)
                {
                    return new ScriptContextIsoObject(evt, isoObj);
                }

                Fighter fighter = withProperty.Value as Fighter;
                if (fighter != null)
                {
                    GodView avatar = OmgMain.Playground.GetAvatar(fighter.Index);
                    return new ScriptContextGodView(evt, avatar);
                }
            }

            // Reached both when the id is unknown and when the object is neither an IsoObject nor
            // a Fighter.
            Debug.LogWarning("SetHitLimitExecutor: Could not find IsoObject<WithProperty> " + evt.ConcernedFightObject + ".");
            return null;
        }

        protected override IEnumerator Execute(SetHitLimitEvent evt, GameEvent parent)
        {
            ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(FightObjectCapacityEffect.OtherAdded);
            if (null != script)
            {
                // The base ScriptContext type is requested because the stored context may be
                // either an iso-object context or a god-view context.
                ScriptContext context = GameEventLogicExecutor.ContextStack.Get<ScriptContext>(evt);
                if (context != null)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                }
            }

            yield return base.Execute(evt, parent);
        }

        protected override IEnumerator Stop(SetHitLimitEvent evt, GameEvent parent)
        {
            // Here the context is checked before the script lookup, the reverse of Execute's
            // order. Either way, nothing plays unless both exist.
            ScriptContext context = GameEventLogicExecutor.ContextStack.Get<ScriptContext>(evt);
            if (context != null)
            {
                ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(FightObjectCapacityEffect.OtherRemoved);
                if (null != script)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                }
            }

            yield return base.Stop(evt, parent);
        }
    }
}
