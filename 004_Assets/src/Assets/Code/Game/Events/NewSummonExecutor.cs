/*
 * Adds a new summon to the synchronized board state and plays its arrival on screen.
 * ExecuteImmediate stores a SummonSynchronizedState built from the event. Execute runs the
 * OnBeforeSummon handlers, then plays a spawn or transformation script in the target cell context.
 * When the summon's card lists the Appearance capacity it also plays an appearance script, and it
 * ends with the OnAfterSummon handlers and the base step.
 */
using System;
using System.Collections;
using System.Linq;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Datas.Cards;

namespace Assets.Code.Game.Events
{
    public class NewSummonExecutor : EventExecutor<NewSummonEvent>
    {
        static readonly NewSummonExecutor m_instance = new NewSummonExecutor();
        public static NewSummonExecutor Instance {
            get
            {
                return m_instance;
            }
        }

        #region EVENT LOGIC EXECUTION

        public event Func<NewSummonEvent, IEnumerator> OnBeforeSummon;
        public event Func<NewSummonEvent, IEnumerator> OnAfterSummon;

        protected override void ExecuteImmediate(NewSummonEvent evt, GameEvent parent)
        {
            SummonSynchronizedState summon = new SummonSynchronizedState(evt);
            OmgMain.BoardSynchronizedState.AddSummon(summon);

            base.ExecuteImmediate(evt, parent);
        }

        #endregion

        #region EXECUTION

        protected override ScriptContext CreateScriptContext(NewSummonEvent evt)
        {
            return new ScriptContextTargetCell(evt, evt.Where.ToVector());
        }

        protected override IEnumerator Execute(NewSummonEvent evt, GameEvent parent)
        {
            if (null != OnBeforeSummon)
            {
                yield return RunHandlers(OnBeforeSummon, evt);
            }

            // A parent of type FightObjectTransformedEvent marks this summon as the result of a
            // transformation, so SummonTransformed is played instead of SummonSpawn.
            bool isTransformation = parent is FightObjectTransformedEvent;
            ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(isTransformation ? FightObjectEventScript.SummonTransformed : FightObjectEventScript.SummonSpawn);
            ScriptContextTargetCell scriptContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextTargetCell>(evt);

            // Play main summon effect
            yield return OmgMain.ScriptManager.ExecuteScript(script, scriptContext);

            // Play the appearance effect if summon has an 'Appearance' capacity
            TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard((TradingCardId)evt.TradingCardId);
            // The card's capacity list is searched for Appearance; an empty list means no
            // appearance effect.
            if (tradingCard.CardDataAsset.Capacities.Any(c => c == CardCapacity.Appearance))
            {
                // The summon is fetched from the board by the same fight object id the event
                // carries.
                SummonController summon = OmgMain.Playground.Board.GetFightObject(evt.ConcernedFightObject) as SummonController;
                ScriptSequence appearanceScript = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventEffect.Appearance);

                if (null != appearanceScript)
                {
                    ScriptContextIsoObject appearanceContext = new ScriptContextIsoObject(evt, summon);
                    // The new context is pushed onto the context stack under this event before its
                    // script runs.
                    GameEventLogicExecutor.ContextStack.Push(appearanceContext, evt);
                    yield return OmgMain.ScriptManager.ExecuteScript(appearanceScript, appearanceContext);
                }
            }

            if (null != OnAfterSummon)
            {
                yield return RunHandlers(OnAfterSummon, evt);
            }

            yield return base.Execute(evt, parent);
        }

        #endregion
    }
}
