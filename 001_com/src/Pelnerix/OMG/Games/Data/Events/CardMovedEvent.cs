/*
 * Records a card moving from one location to another for a fighter, as a CARD_MOVED game event. It
 * can be rebuilt from a GameEventData protobuf message or built directly from values. The proto
 * constructor reads each value from a numbered generic slot and throws ArgumentException for any
 * required slot that is missing. It turns nested messages into child events through
 * GameEventFactory.FromProto.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using System.Linq;
using static Pelnerix.OMG.Games.Events;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class CardMovedEvent : GameEvent, WithConcernedFighter
    {
        private int m_concernedFighter;
        public int ConcernedFighter
        {
            get
            {
                return m_concernedFighter;
            }
            set 
            {
                m_concernedFighter = value;
            }
        }

        private int m_card;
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

        /// <summary>
        /// Unsigned and read from the message's Uint1 slot, unlike RelatedTradingCard, which is a
        /// nullable int.
        /// </summary>
        private uint m_tradingCard;
        public uint TradingCard
        {
            get
            {
                return m_tradingCard;
            }
            set 
            {
                m_tradingCard = value;
            }
        }

        private int m_cardLocationFrom;
        public int CardLocationFrom
        {
            get
            {
                return m_cardLocationFrom;
            }
            set 
            {
                m_cardLocationFrom = value;
            }
        }

        private int m_cardLocationTo;
        public int CardLocationTo
        {
            get
            {
                return m_cardLocationTo;
            }
            set 
            {
                m_cardLocationTo = value;
            }
        }

        private int m_sequenceIdx;
        public int SequenceIdx
        {
            get
            {
                return m_sequenceIdx;
            }
            set 
            {
                m_sequenceIdx = value;
            }
        }

        private readonly int? m_relatedCardInstance;
        public int? RelatedCardInstance
        {
            get {
                return m_relatedCardInstance;
            }
        }

        private readonly int? m_relatedTradingCard;
        public int? RelatedTradingCard
        {
            get {
                return m_relatedTradingCard;
            }
        }

        /// <summary>
        /// Readonly and assigned only by the proto constructor, so an event made with the value
        /// constructor reports null here.
        /// </summary>
        private readonly int? m_triggerer;
        public int? Triggerer
        {
            get {
                return m_triggerer;
            }
        }

        /// <summary>
        /// Child events: null when the value constructor got no list, but always a list, possibly
        /// empty, when built from a message.
        /// </summary>
        private IList<GameEvent> m_triggeredEvents;
        public IList<GameEvent> TriggeredEvents
        {
            get {
                return m_triggeredEvents;
            }
            set {
                m_triggeredEvents = value;
            }
        }

        /// <summary>
        /// Constant for this class; it is not read from or stored in any field.
        /// </summary>
        public GameEventData.Types.EventType EventType {
          get {
              return GameEventData.Types.EventType.CARD_MOVED;
          }
        }

        /// <summary>
        /// Slot layout: Int1 fighter, Int2 card, Int3 from location, Int4 to location, Int5
        /// sequence index, Uint1 trading card, and these positions must match how the message was
        /// filled. Checks run in this order and the first missing slot throws. For example, a
        /// message with Int1 and Int2 but no Int3 fails with "cardLocationFrom should be set"
        /// before Int4 is looked at.
        /// </summary>
        public CardMovedEvent(GameEventData proto)
        {
            if(!proto.HasInt1)
                throw new ArgumentException("concernedFighter should be set");
            m_concernedFighter = proto.Int1;
            if(!proto.HasInt2)
                throw new ArgumentException("card should be set");
            m_card = proto.Int2;
            if(!proto.HasInt3)
                throw new ArgumentException("cardLocationFrom should be set");
            m_cardLocationFrom = proto.Int3;
            if(!proto.HasInt4)
                throw new ArgumentException("cardLocationTo should be set");
            m_cardLocationTo = proto.Int4;
            if(!proto.HasInt5)
                throw new ArgumentException("sequenceIdx should be set");
            m_sequenceIdx = proto.Int5;
            if(!proto.HasUint1)
                throw new ArgumentException("tradingCard should be set");
            m_tradingCard = proto.Uint1;
            // For optional fields the Has flag decides between the message's value and null, so an
            // unset field does not come through as zero.
            if(proto.HasRelatedTradingCardId) m_relatedTradingCard = proto.RelatedTradingCardId;
            else m_relatedTradingCard = null;
            if(proto.HasRelatedCardInstance) m_relatedCardInstance = proto.RelatedCardInstance;
            else m_relatedCardInstance = null;
            if(proto.HasTriggerer) m_triggerer = proto.Triggerer;
            else m_triggerer = null;
            // Each nested message is converted through GameEventFactory.FromProto and the results
            // are collected into a new List.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// Builds the event directly from values without any checks; Triggerer has no parameter and
        /// stays null.
        /// </summary>
        public CardMovedEvent(
                    int concernedFighter,
                    int card,
                    uint tradingCard,
                    int cardLocationFrom,
                    int cardLocationTo,
                    int sequenceIdx,
                    IList<GameEvent> triggeredEvents = null,
                    int? relatedCardInstance = null,
                    int? relatedTradingCard = null)
        {
            m_concernedFighter = concernedFighter;
            m_card = card;
            m_tradingCard = tradingCard;
            m_cardLocationFrom = cardLocationFrom;
            m_cardLocationTo = cardLocationTo;
            m_sequenceIdx = sequenceIdx;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    } // class CardMovedEvent

} // namespace Pelnerix.OMG.Games.Data.Events
