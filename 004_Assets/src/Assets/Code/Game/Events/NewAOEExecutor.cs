/*
 * Records a new area of effect on the board and plays its spawn animation at the target cell.
 * ExecuteImmediate builds an AoeSynchronizedState from the event and adds it to
 * BoardSynchronizedState. The visual Execute runs any OnBeforeAOE handlers and replaces the
 * event's trading card id with the one to display. It then plays the AoeSpawn script in the cell
 * context built by CreateScriptContext and finishes with the OnAfterAOE handlers.
 */
using System;
using System.Collections;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Datas.Cards;

namespace Assets.Code.Game.Events
{
    public class NewAOEExecutor : EventExecutor<NewAOEEvent>
    {
        static readonly NewAOEExecutor m_instance = new NewAOEExecutor();
        public static NewAOEExecutor Instance {
            get
            {
                return m_instance;
            }
        }

        #region EVENT LOGIC EXECUTION

        /// <summary>
        /// Subscribers return coroutines, which Execute runs through RunHandlers before and after
        /// the spawn script; with no subscribers that step is skipped.
        /// </summary>
        public event Func<NewAOEEvent, IEnumerator> OnBeforeAOE;
        public event Func<NewAOEEvent, IEnumerator> OnAfterAOE;

        protected override void ExecuteImmediate(NewAOEEvent evt, GameEvent parent)
        {
            AoeSynchronizedState aoe = new AoeSynchronizedState(evt);
            OmgMain.BoardSynchronizedState.AddAoe(aoe);

            base.ExecuteImmediate(evt, parent);
        }

        #endregion

        #region VISUAL LOGIC EXECUTION

        protected override ScriptContext CreateScriptContext(NewAOEEvent evt)
        {
            return new ScriptContextTargetCell(evt, evt.Where.ToVector());
        }

        protected override IEnumerator Execute(NewAOEEvent evt, GameEvent parent)
        {
            if (null != OnBeforeAOE)
            {
                yield return RunHandlers(OnBeforeAOE, evt);
            }

            // update trading card id to display for AOE if player chose a custom skin
            evt.TradingCardId = OmgMain.MatchPrefabsFactory.getTradingCardIdToDisplay(OmgMain.FightInfo.GetSide(evt.OwnerFighter), (TradingCardId)evt.TradingCardId).Value;

            ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.AoeSpawn);

            if (null != script)
            {
                // The context is taken from the stack under this event; it is the
                // ScriptContextTargetCell that CreateScriptContext built from evt.Where.
                ScriptContextTargetCell scriptContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextTargetCell>(evt);
                yield return OmgMain.ScriptManager.ExecuteScript(script, scriptContext);
            }

            if (null != OnAfterAOE)
            {
                yield return RunHandlers(OnAfterAOE, evt);
            }

            yield return base.Execute(evt, parent);
        }

        #endregion
    }
}
