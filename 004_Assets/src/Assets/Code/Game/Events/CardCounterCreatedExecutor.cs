/*
 * Creates a card counter and attaches it to the card's view. ExecuteImmediate stores a new counter
 * built from the event's initial and maximum values under the card's instance id. Execute then
 * gives that stored counter to the card view, but only when the view exists and holds a trading
 * card.
 */
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
    public class CardCounterCreatedExecutor : EventExecutor<CardCounterCreatedEvent>
    {
        private static readonly CardCounterCreatedExecutor m_instance = new CardCounterCreatedExecutor();
        public static CardCounterCreatedExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        protected override void ExecuteImmediate(CardCounterCreatedEvent evt, GameEvent parent)
        {
            CardCounter counter = new CardCounter(evt.InitialValue, evt.MaxValue);
            OmgMain.DynamicCardValuesDictionary.SetCounter((CardInstanceId)evt.Card, counter);
            base.ExecuteImmediate(evt, parent);
        }

        protected override IEnumerator Execute(CardCounterCreatedEvent evt, GameEvent parent)
        {
            CardView card = OmgMain.GetCardInstance((CardInstanceId)evt.Card);
            if (card != null && card.CardInstance.HasTradingCard)
            {
                CardCounter cardCounter = OmgMain.DynamicCardValuesDictionary.GetCounter((CardInstanceId)evt.Card);
                card.SetCounter(cardCounter);
            }
            // Execute contains no yield, so the view gets its counter as soon as Execute is
            // called, and the base coroutine is returned for the caller to run.
            return base.Execute(evt, parent);
        }
    }
}
