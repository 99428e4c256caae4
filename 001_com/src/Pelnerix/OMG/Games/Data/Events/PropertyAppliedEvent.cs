namespace Pelnerix.OMG.Games.Data.Events
{
    using System;
    using System.Linq;
    using Google.ProtocolBuffers;
    using System.Collections.Generic;

    /// <summary>
    /// Event data for PROPERTY_APPLIED
    /// </summary>
    public class PropertyAppliedEvent : GameEvent, WithConcernedFightObject
    {
        /// <summary>
        /// Getter and setter for ConcernedFightObject field
        /// </summary>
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

        /// <summary>
        /// Getter and setter for Property field
        /// </summary>
        public int Property
        {
            get
            {
                return m_property;
            }
            set
            {
                m_property = value;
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
        { get { return Games.Events.GameEventData.Types.EventType.PROPERTY_APPLIED; } }

        /// <summary>
        /// Constructs an instance of the PropertyAppliedEvent class from its protobuff form
        /// </summary>
        public PropertyAppliedEvent(Games.Events.GameEventData proto)
        {
            // Both the fight object and the property id are required. A missing one throws
            // ArgumentException before anything else is read.
            if (!proto.HasInt1)
            {
                throw new ArgumentException("concernedFightObject should be set");
            }
            m_concernedFightObject = proto.Int1;

            if (!proto.HasInt2)
            {
                throw new ArgumentException("property should be set");
            }
            // The property is kept as a raw int from Int2. Its meaning is not checked here.
            m_property = proto.Int2;

            // Optional related ids and the triggerer become null when absent, not zero.
            if (proto.HasRelatedTradingCardId)
            { m_relatedTradingCard = proto.RelatedTradingCardId; }
            else { m_relatedTradingCard = null; }

            if (proto.HasRelatedCardInstance)
            { m_relatedCardInstance = proto.RelatedCardInstance; }
            else { m_relatedCardInstance = null; }

            if (proto.HasTriggerer)
            { m_triggerer = proto.Triggerer; }
            else { m_triggerer = null; }

            // Each nested event is parsed through the factory into a new list. That list is empty,
            // not null, when none are sent.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => { return GameEventFactory.FromProto(e); }).ToList();
        }

        /// <summary>
        /// Constructs an instance of the PropertyAppliedEvent class from its individual fields values
        /// </summary>
        public PropertyAppliedEvent(
            int concernedFightObject,
            int property,
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_property = property;
            // The triggered list defaults to null. Triggerer cannot be set on this path and stays
            // null.
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }

        private int m_concernedFightObject;
        private int m_property;

        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;
    }
}
