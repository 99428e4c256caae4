/*
 * Records a card about to be played, with a root id, the fighter, the card, its trading card id,
 * one required location and one optional location. It can be rebuilt from a GameEventData message,
 * where each value sits in a numbered generic slot, or built from values. Besides
 * WithConcernedFighter it implements WithRootId, which exposes RootId through that interface.
 * EventType is fixed at CARD_TO_BE_PLAYED.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using System.Linq;
using static Pelnerix.OMG.Games.Events;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class CardToBePlayedEvent : GameEvent, WithConcernedFighter, WithRootId
    {
        private int m_rootId;
        public int RootId
        {
            get
            {
                return m_rootId;
            }
            set 
            {
                m_rootId = value;
            }
        }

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
        /// Unsigned and taken from the Uint1 slot; RelatedTradingCard, by contrast, is a nullable
        /// int.
        /// </summary>
        private uint m_tradingCardId;
        public uint TradingCardId
        {
            get
            {
                return m_tradingCardId;
            }
            set 
            {
                m_tradingCardId = value;
            }
        }

        private Common.Location m_location;
        public Common.Location Location
        {
            get
            {
                return m_location;
            }
            set 
            {
                m_location = value;
            }
        }

        /// <summary>
        /// Optional: null when the message has no Location2, while Location is required.
        /// </summary>
        private Common.Location m_secondaryLocation;
        public Common.Location SecondaryLocation
        {
            get
            {
                return m_secondaryLocation;
            }
            set 
            {
                m_secondaryLocation = value;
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
              return GameEventData.Types.EventType.CARD_TO_BE_PLAYED;
          }
        }

        /// <summary>
        /// The slot layout differs from CardMovedEvent and CardPlayedEvent: Int1 is the root id,
        /// Int2 the fighter and Int3 the card. Required checks run in the order rootId, fighter,
        /// card, tradingCardId, location, and the first missing one throws ArgumentException. For
        /// example, a message with only Int1 set fails with "concernedFighter should be set".
        /// </summary>
        public CardToBePlayedEvent(GameEventData proto)
        {
            if(!proto.HasInt1)
                throw new ArgumentException("rootId should be set");
            m_rootId = proto.Int1;
            if(!proto.HasInt2)
                throw new ArgumentException("concernedFighter should be set");
            m_concernedFighter = proto.Int2;
            if(!proto.HasInt3)
                throw new ArgumentException("card should be set");
            m_card = proto.Int3;
            if(!proto.HasUint1)
                throw new ArgumentException("tradingCardId should be set");
            m_tradingCardId = proto.Uint1;
            if(!proto.HasLocation1)
                throw new ArgumentException("location should be set");
            m_location = proto.Location1;
            // Checked with HasLocation2 so that an absent secondary location stays null instead of
            // taking what the message returns for an unset field.
            if(proto.HasLocation2)
                m_secondaryLocation = proto.Location2;
            else m_secondaryLocation = null;
            if(proto.HasRelatedTradingCardId) m_relatedTradingCard = proto.RelatedTradingCardId;
            else m_relatedTradingCard = null;
            if(proto.HasRelatedCardInstance) m_relatedCardInstance = proto.RelatedCardInstance;
            else m_relatedCardInstance = null;
            if(proto.HasTriggerer) m_triggerer = proto.Triggerer;
            else m_triggerer = null;
            // Nested messages become child events via GameEventFactory.FromProto and are collected
            // into a new list, which is empty when none are present.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// Stores values as given without checks, so location and secondaryLocation can both arrive
        /// as null here. Triggerer is left null because it has no parameter.
        /// </summary>
        public CardToBePlayedEvent(
                    int rootId,
                    int concernedFighter,
                    int card,
                    uint tradingCardId,
                    Common.Location location,
                    Common.Location secondaryLocation,
                    IList<GameEvent> triggeredEvents = null,
                    int? relatedCardInstance = null,
                    int? relatedTradingCard = null)
        {
            m_rootId = rootId;
            m_concernedFighter = concernedFighter;
            m_card = card;
            m_tradingCardId = tradingCardId;
            m_location = location;
            m_secondaryLocation = secondaryLocation;
            // Null by default, whereas events read from a message always get a list.
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    } // class CardToBePlayedEvent

} // namespace Pelnerix.OMG.Games.Data.Events
