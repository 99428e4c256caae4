/*
 * Records a card being played by a fighter, as a CARD_PLAYED game event built either from a
 * GameEventData message or from plain values. Only the fighter and the card are required. The
 * related card fields, the triggerer and the nested events are optional.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using System.Linq;
using static Pelnerix.OMG.Games.Events;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class CardPlayedEvent : GameEvent, WithConcernedFighter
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
        /// Readonly, and assigned only from a message's Triggerer field.
        /// </summary>
        private readonly int? m_triggerer;
        public int? Triggerer
        {
            get {
                return m_triggerer;
            }
        }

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

        public GameEventData.Types.EventType EventType {
          get {
              return GameEventData.Types.EventType.CARD_PLAYED;
          }
        }

        /// <summary>
        /// Reads Int1 as the fighter and Int2 as the card, and throws ArgumentException for the
        /// first one missing. A message without Int1 fails on the fighter check before Int2 is
        /// looked at.
        /// </summary>
        public CardPlayedEvent(GameEventData proto)
        {
            if(!proto.HasInt1)
                throw new ArgumentException("concernedFighter should be set");
            m_concernedFighter = proto.Int1;
            if(!proto.HasInt2)
                throw new ArgumentException("card should be set");
            m_card = proto.Int2;
            // Unset optional fields become null rather than the value the message reports for an
            // unset field.
            if(proto.HasRelatedTradingCardId) m_relatedTradingCard = proto.RelatedTradingCardId;
            else m_relatedTradingCard = null;
            if(proto.HasRelatedCardInstance) m_relatedCardInstance = proto.RelatedCardInstance;
            else m_relatedCardInstance = null;
            if(proto.HasTriggerer) m_triggerer = proto.Triggerer;
            else m_triggerer = null;
            // Nested events are converted one by one through GameEventFactory.FromProto into a new
            // list, which is empty when the message has none.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// No validation here. triggeredEvents stays null when omitted, unlike the proto path, and
        /// this constructor never sets Triggerer.
        /// </summary>
        public CardPlayedEvent(
                    int concernedFighter,
                    int card,
                    IList<GameEvent> triggeredEvents = null,
                    int? relatedCardInstance = null,
                    int? relatedTradingCard = null)
        {
            m_concernedFighter = concernedFighter;
            m_card = card;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    } // class CardPlayedEvent

} // namespace Pelnerix.OMG.Games.Data.Events
