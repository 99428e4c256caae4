/*
 * Updates a card's counter when its value changes and plays the card's own counter scripts.
 * CreateScriptContext builds a counter context from the card view and the trading card asset. When
 * the event names a fight object, it also adds either that object's iso-object or the avatar of a
 * fighter. ExecuteImmediate replaces the stored counter with one carrying the new value. Execute
 * refreshes the counter shown on the card, then plays the changed script, followed by the
 * terminated script when the counter reports Terminated. It loads the card's model definition if
 * needed and unloads it afterwards for spells.
 */
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;

namespace Assets.Code.Game.Events
{
    public class CardCounterChangedExecutor : EventExecutor<CardCounterChangedEvent>
    {
        private static readonly CardCounterChangedExecutor m_instance = new CardCounterChangedExecutor();
        public static CardCounterChangedExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        protected override ScriptContext CreateScriptContext(CardCounterChangedEvent evt)
        {
            CardView cardInstance = OmgMain.GetCardInstance((CardInstanceId)evt.Card);
            TradingCardAsset card = GameSingleton.Instance.GetTradingCard((com.pelnerix.omg.data.TradingCardId)(uint)evt.RelatedTradingCard.Value);
            var foOpt = OmgMain.GetObjectWithId<WithProperty>(evt.ConcernedFightObject);
            if (foOpt.HasValue)
            {
                var ioOpt = foOpt.Value as IsoObject;
                if (null != ioOpt)
                {
                    return new ScriptContextCardCounter(evt, card, cardInstance, ioOpt, null);
                }
                // If the object is not an IsoObject but is a Fighter, that fighter's GodView
                // avatar is used instead; anything else, or no object, gives a context with
                // neither target.
                var f = foOpt.Value as Fighter;
                if (f != null)
                {
                    GodView gv = OmgMain.Playground.GetAvatar(f.Index);
                    return new ScriptContextCardCounter(evt, card, cardInstance, null, gv);
                }
            }

            return new ScriptContextCardCounter(evt, card, cardInstance, null, null);
        }

        protected override void ExecuteImmediate(CardCounterChangedEvent evt, GameEvent parent)
        {
            // Only an existing counter is updated; if no counter is stored for the card, this step
            // changes nothing.
            CardCounter cardCounter = OmgMain.DynamicCardValuesDictionary.GetCounter((CardInstanceId)evt.Card);
            if (cardCounter != null)
            {
                // The counter returned by WithValue is stored back under the same card instance
                // id.
                OmgMain.DynamicCardValuesDictionary.SetCounter((CardInstanceId)evt.Card, cardCounter.WithValue(evt.Value.ValueAfter));
            }
            base.ExecuteImmediate(evt, parent);
        }

        protected override IEnumerator Execute(CardCounterChangedEvent evt, GameEvent parent)
        {
            ScriptContextCardCounter context = GameEventLogicExecutor.ContextStack.Get<ScriptContextCardCounter>(evt);
            if (context != null)
            {
                CardView card = context.cardView;
                if(card != null)
                {
                    // The displayed counter is refreshed before the scripts run, and only when a
                    // card view was found.
                    card.RefreshCounter(evt.Value.ValueAfter, true);
                }
                yield return PlayScript(context);
            }

            yield return base.Execute(evt, parent);
        }

        private IEnumerator PlayScript(ScriptContextCardCounter context)
        {
            TradingCardAsset tradingCard = context.TradingCard;
            CardDataAsset cardData = tradingCard.CardDataAsset;

            // Load the script
            if (cardData.ModelDefinition == null)
            {
                // The model definition is loaded on demand because both counter scripts come from
                // it; if it is still null afterwards, both scripts are skipped but the spell
                // cleanup still runs.
                yield return cardData.LoadModelDefinition();
            }
            CardModelDefinition modelDefinition = cardData.ModelDefinition;
            if (modelDefinition != null)
            {
                yield return ExecuteScript(modelDefinition.CounterChangedScript, context);
                // The counter is read again from the dictionary after the changed script finishes,
                // so the terminated check uses the state stored at that point.
                CardCounter counter = OmgMain.DynamicCardValuesDictionary.GetCounter(context.CardInstanceId);
                if (counter != null && counter.Terminated)
                {
                    yield return ExecuteScript(modelDefinition.CounterTerminatedScript, context);
                }
            }
            ClearSpellDefinition(tradingCard);
        }

        /// <summary>
        /// Null scripts are skipped, so either of the model definition's scripts may be absent.
        /// </summary>
        private static IEnumerator ExecuteScript(ScriptSequence script, ScriptContextCardCounter context)
        {
            if (script != null)
            {
                yield return OmgMain.ScriptManager.ExecuteScript(script, context);
            }
        }

        private static void ClearSpellDefinition(TradingCardAsset card)
        {
            if (com.pelnerix.omg.bundle.AssetBundleManager.simulationMode)
            {
                // ScriptPlayer wants to get the SpellDefinition it needs to play, 
                // we've unloaded them after playing a card, but in simulation, we never played it, so it was never loaded.
                return;
            }
            // Only spell cards have their model definition unloaded; other card types keep theirs
            // loaded.
            if (card.CardType == com.pelnerix.omg.data.CardType.Spell)
            {
                card.CardDataAsset.UnloadModelDefinition();
            }
        }
    }
}
