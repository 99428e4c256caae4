/*
 * Represents one change to a card counter as a game event. It can be built from a GameEventData
 * message or directly from values. The message constructor maps generic slots onto named fields:
 * Int1 becomes the card, Int2 the concerned fight object and ValueModification1 the value. A
 * message missing any of these three is rejected. Each nested message becomes a child event
 * through GameEventFactory.FromProto. The related-card and triggerer ids are fixed once built,
 * while the other fields stay settable.
 */
using Pelnerix.OMG.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using System.Linq;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class CardCounterChangedEvent : GameEvent, WithConcernedFightObject
    {
        private int m_card;
        private int m_concernedFightObject;
        private ValueModif m_value;
        /// <summary>
        /// These optional ids are readonly, so only a constructor can set them. Null means no id
        /// was supplied.
        /// </summary>
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

        public int Card 
        {
            get
            {
                return m_card;
            }
            set
            {
                m_card = value;
            }
        }
        public int ConcernedFightObject
        {
            get
            {
                return m_concernedFightObject;
            }
            set
            {
                m_concernedFightObject = value;
            }
        }
        public ValueModif Value 
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }
        public int? RelatedCardInstance 
        {
            get
            {
                return m_relatedCardInstance;
            }
        }
        public int? RelatedTradingCard 
        {
            get
            {
                return m_relatedTradingCard;
            }
        }
        public int? Triggerer 
        {
            get
            {
                return m_triggerer;
            }
        }
        public IList<GameEvent> TriggeredEvents 
        {
            get
            {
                return m_triggeredEvents;
            }
            set
            {
                m_triggeredEvents = value;
            }
        }

        /// <summary>
        /// Required slots are checked in order, and the first missing one throws ArgumentException.
        /// For example, a message with Int1 and Int2 but no ValueModification1 fails with "value
        /// should be set". ToList converts the child events here rather than lazily, so an
        /// exception from FromProto comes out of this constructor.
        /// </summary>
        public CardCounterChangedEvent(GameEventData proto)
        {
            if (!proto.HasInt1) throw new ArgumentException("card should be set");
            this.m_card = proto.Int1;
            if (!proto.HasInt2) throw new ArgumentException("concernedFightObject should be set");
            this.m_concernedFightObject = proto.Int2;
            if (!proto.HasValueModification1) throw new ArgumentException("value should be set");
            this.m_value = ValueModif.From(proto.ValueModification1);
            if (proto.HasRelatedTradingCardId) m_relatedTradingCard = proto.RelatedTradingCardId;
            if (proto.HasRelatedCardInstance) m_relatedCardInstance = proto.RelatedCardInstance;
            if (proto.HasTriggerer) m_triggerer = proto.Triggerer;
            this.m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// Without a list argument, TriggeredEvents stays null, whereas the message path always
        /// yields a list, possibly empty. Triggerer is not a parameter here, so it stays null.
        /// </summary>
        public CardCounterChangedEvent(int card, int concernedFightObject, ValueModif value, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            this.m_card = card;
            this.m_concernedFightObject = concernedFightObject;
            this.m_value = value;
            this.m_triggeredEvents = triggeredEvents;
            this.m_relatedCardInstance = relatedCardInstance;
            this.m_relatedTradingCard = relatedTradingCard;
        }
        public GameEventData.Types.EventType EventType
        {
            get
            {
                return GameEventData.Types.EventType.CARD_COUNTER_CHANGED;
            }
        }
    }
}
