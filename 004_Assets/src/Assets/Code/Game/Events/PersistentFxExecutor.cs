/*
 * Attaches a lasting visual effect to a fight object and removes it when the event stops.
 * CreateScriptContext finds the object through the WithFxHandler lookup and wraps it as a
 * ScriptContextIsoObject. Execute may attach a FightObjectPersistentFx carrying a card to display,
 * then plays the effect's start script. Stop detaches the effect by its type and plays the end
 * script. Both go straight to the base step when no context exists.
 */
using System.Collections;
using Assets.Code.Core.Graphics;
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Events
{
    public class PersistentFxExecutor : EventExecutor<PersistentFxEvent>
    {
        static readonly PersistentFxExecutor m_instance = new PersistentFxExecutor();
        public static PersistentFxExecutor Instance {
            get
            {
                return m_instance;
            }
        }

        #region EXECUTION

        protected override ScriptContext CreateScriptContext(PersistentFxEvent evt)
        {
            Pelnerix.Core.Option<WithFxHandler> fightObjectWithPersistentFx = OmgMain.GetFightObject<WithFxHandler>(evt.ConcernedFightObject);
            if(fightObjectWithPersistentFx.HasValue)
            {
                return new ScriptContextIsoObject(evt, (FightObject)fightObjectWithPersistentFx.Value);
            }
            else
            {
                UnityEngine.Debug.LogWarning("PersistentFxExecutor: Could not find FightObject<WithFxHandler> " + evt.ConcernedFightObject + ".");
            }

            return null;
        }

        protected override IEnumerator Execute(PersistentFxEvent evt, GameEvent parent)
        {
            ScriptContextIsoObject isoObjectContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if(null != isoObjectContext)
            {
                // The int Fx is cast straight to the enum, so the same number serves as the
                // attached effect's type and as the start script's key.
                FightObjectPersistentFxEffect propEffect = (FightObjectPersistentFxEffect)evt.Fx;

                // A FightObjectPersistentFx is attached only when a specific card must be shown
                // and the related card instance is set; otherwise the script still plays and
                // nothing is attached.
                if (evt.HasToDisplaySpecificCard)
                {
                    if (null != evt.RelatedCardInstance)
                    {
                        FightObject fightObject = isoObjectContext.isoObject as FightObject;

                        if (null != fightObject)
                        {
                            // These casts turn the two event fields into the typed card instance
                            // id and trading card id the effect stores.
                            int cardInstanceId = (int)evt.RelatedCardInstance;
                            uint tradingCardId = (uint)evt.SpecificCardToDisplay;

                            FightObjectPersistentFx persistentFx = new FightObjectPersistentFx(propEffect, (CardInstanceId)cardInstanceId, (TradingCardId)tradingCardId);
                            fightObject.AttachPersistentFx(persistentFx);
                        }
                    }
                }

                ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(propEffect);
                if (null != script)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, isoObjectContext);
                }
            }

            yield return base.Execute(evt, parent);
        }

        protected override IEnumerator Stop(PersistentFxEvent evt, GameEvent parent)
        {
            ScriptContextIsoObject isoObjectContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (null != isoObjectContext)
            {
                FightObject fightObject = isoObjectContext.isoObject as FightObject;
                if (null != fightObject)
                {
                    FightObjectPersistentFxEffect originalEffect = (FightObjectPersistentFxEffect)evt.Fx;
                    // The effect is detached by its type alone, using the same Fx value that
                    // Execute attached.
                    fightObject.DetachPersistentFx(originalEffect);
                }

                // End persistent fx effect script
                FightObjectPersistentFxEffect propEffect = (FightObjectPersistentFxEffect)(evt.Fx | int.MinValue);
                // ORing in int.MinValue sets the top bit of Fx, so the end script is looked up
                // under a different key than the start script; if none is found, playback is
                // skipped.
                ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(propEffect);
                if (null != script)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, isoObjectContext);
                }
            }

            // This calls base.Stop.
            yield return base.Stop(evt, parent);
        }

        #endregion
    }
}
