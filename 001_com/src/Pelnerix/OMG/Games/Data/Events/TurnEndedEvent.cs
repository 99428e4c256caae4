namespace Pelnerix.OMG.Games.Data.Events
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using Google.ProtocolBuffers;

    /// <summary>
    /// Data for TURN_ENDED event
    /// </summary>
    public class TurnEndedEvent : GameEvent, WithConcernedFighter, WithRootId
    {
        /// <summary>
        /// Getter and setter for RootId field
        /// </summary>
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

        /// <summary>
        /// Getter and setter for ConcernedFighter field
        /// </summary>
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

        /// <summary>
        /// Getter for RelatedCardInstance field
        /// </summary>
        public int? RelatedCardInstance
        { get { return m_relatedCardInstance; } }

        /// <summary>
        /// Getter for RelatedTradingCard field
        /// </summary>
        public int? RelatedTradingCard
        { get { return m_relatedTradingCard; } }

        /// <summary>
        /// Getter for Triggerer field
        /// </summary>
        public int? Triggerer
        { get { return m_triggerer; } }

        /// <summary>
        /// Getter and setter for TriggeredEvents field
        /// </summary>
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
        /// Read-only property that is so useful with serialization
        /// </summary>
        public Games.Events.GameEventData.Types.EventType EventType
        { get { return Games.Events.GameEventData.Types.EventType.TURN_ENDED; } }

        /// <summary>
        /// Constructs an instance of the TurnEndedEvent class from its protobuff form
        /// </summary>
        public TurnEndedEvent(Games.Events.GameEventData proto)
        {
            // For turn events, Int1 is the root id and Int2 the concerned fighter. This is a
            // different slot meaning from the fight-object events. A missing field throws
            // ArgumentException.
            if (!proto.HasInt1)
            {
                throw new ArgumentException("rootId should be set");
            }
            m_rootId = proto.Int1;

            if (!proto.HasInt2)
            {
                throw new ArgumentException("concernedFighter should be set");
            }
            m_concernedFighter = proto.Int2;

            // Optional ids and the triggerer become null when absent.
            if (proto.HasRelatedTradingCardId)
            { m_relatedTradingCard = proto.RelatedTradingCardId; }
            else { m_relatedTradingCard = null; }

            if (proto.HasRelatedCardInstance)
            { m_relatedCardInstance = proto.RelatedCardInstance; }
            else { m_relatedCardInstance = null; }

            if (proto.HasTriggerer)
            { m_triggerer = proto.Triggerer; }
            else { m_triggerer = null; }

            // Nested events are parsed recursively into a fresh list, which is empty if none are
            // sent.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => { return GameEventFactory.FromProto(e); }).ToList();
        }

        /// <summary>
        /// Constructs an instance of the TurnEndedEvent class from its individual fields values
        /// </summary>
        public TurnEndedEvent(
            int rootId,
            int concernedFighter,
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            m_rootId = rootId;
            m_concernedFighter = concernedFighter;
            // The list is stored as given, possibly null. Triggerer is always null for value-built
            // turn-end events.
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }

        private int m_rootId;
        private int m_concernedFighter;

        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;
    }
}
