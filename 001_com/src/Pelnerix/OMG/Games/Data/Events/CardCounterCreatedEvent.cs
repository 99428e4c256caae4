/*
 * Represents the creation of a card counter as a game event. It records the card, the counter's
 * initial value and its maximum. The message constructor requires Int1 (card), Int2 (initial
 * value) and Int3 (maximum) and rejects any message lacking one of them. It copies the optional
 * related-card and triggerer ids only when present and converts each nested message into a child
 * event with GameEventFactory.FromProto. The value constructor serves code that raises the event
 * directly.
 */
using Pelnerix.OMG.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using System.Linq;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class CardCounterCreatedEvent : GameEvent
    {
        private int m_card;
        private int m_initialValue;
        private int m_maxValue;
        /// <summary>
        /// These are readonly and nullable, so they are fixed at construction and null when absent.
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
        public int InitialValue 
        {
            get
            {
                return m_initialValue;
            }
            set
            {
                m_initialValue = value;
            }
        }
        public int MaxValue 
        {
            get
            {
                return m_maxValue;
            }
            set
            {
                m_maxValue = value;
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
        /// The checks run card, then initial value, then maximum. A message carrying Int1 and Int3
        /// but not Int2 throws "initialValue should be set" before Int3 is ever read. Neither
        /// constructor compares InitialValue with MaxValue, so any pair of ints is accepted.
        /// </summary>
        public CardCounterCreatedEvent(GameEventData proto)
        {
            if (!proto.HasInt1) throw new ArgumentException("card should be set");
            this.m_card = proto.Int1;
            if (!proto.HasInt2) throw new ArgumentException("initialValue should be set");
            this.m_initialValue = proto.Int2;
            if (!proto.HasInt3) throw new ArgumentException("maxValue should be set");
            this.m_maxValue = proto.Int3;
            if (proto.HasRelatedTradingCardId) m_relatedTradingCard = proto.RelatedTradingCardId;
            if (proto.HasRelatedCardInstance) m_relatedCardInstance = proto.RelatedCardInstance;
            if (proto.HasTriggerer) m_triggerer = proto.Triggerer;
            this.m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// TriggeredEvents is null unless a list is passed, and Triggerer always stays null on this
        /// path.
        /// </summary>
        public CardCounterCreatedEvent(int card, int initialValue, int maxValue, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            this.m_card = card;
            this.m_initialValue = initialValue;
            this.m_maxValue = maxValue;
            this.m_triggeredEvents = triggeredEvents;
            this.m_relatedCardInstance = relatedCardInstance;
            this.m_relatedTradingCard = relatedTradingCard;
        }
        public GameEventData.Types.EventType EventType
        {
            get
            {
                return GameEventData.Types.EventType.CARD_COUNTER_CREATED;
            }
        }
    }
}
