namespace Pelnerix.OMG.Games.Data.Events
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using Google.ProtocolBuffers;

    /// <summary>
    /// Event data for TURN_STARTED type
    /// </summary>
    public class TurnStartedEvent : GameEvent, WithConcernedFighter, WithRootId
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
        /// Getter and setter for TurnDurationMs field
        /// </summary>
        public int TurnDurationMs
        {
            get
            {
                return m_turnDurationMs;
            }
            set
            {
                m_turnDurationMs = value;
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
        { get { return Games.Events.GameEventData.Types.EventType.TURN_STARTED; } }

        /// <summary>
        /// Constructs an instance of the TurnStartedEvent class from its protobuff form
        /// </summary>
        public TurnStartedEvent(Games.Events.GameEventData proto)
        {
            // The root id, fighter and duration are all required and are checked in slot order
            // Int1, Int2, Int3. The first one missing throws ArgumentException.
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

            if (!proto.HasInt3)
            {
                throw new ArgumentException("turnDurationMs should be set");
            }
            // The turn duration is taken as given from Int3. It is not range-checked, so zero or
            // negative values pass through.
            m_turnDurationMs = proto.Int3;

            // Optional ids and the triggerer are null when the message omits them.
            if (proto.HasRelatedTradingCardId)
            { m_relatedTradingCard = proto.RelatedTradingCardId; }
            else { m_relatedTradingCard = null; }

            if (proto.HasRelatedCardInstance)
            { m_relatedCardInstance = proto.RelatedCardInstance; }
            else { m_relatedCardInstance = null; }

            if (proto.HasTriggerer)
            { m_triggerer = proto.Triggerer; }
            else { m_triggerer = null; }

            // Nested events are rebuilt through the factory into a new list, which is empty when
            // none exist.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => { return GameEventFactory.FromProto(e); }).ToList();
        }

        /// <summary>
        /// Constructs an instance of the TurnStartedEvent class from its individual fields values
        /// </summary>
        public TurnStartedEvent(
            int rootId,
            int concernedFighter,
            int turnDurationMs,
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            m_rootId = rootId;
            m_concernedFighter = concernedFighter;
            m_turnDurationMs = turnDurationMs;
            // The caller's list is kept as passed and may be null. Triggerer stays null on this
            // path.
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }

        private int m_rootId;
        private int m_concernedFighter;
        private int m_turnDurationMs;

        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;
    }
}
