namespace Pelnerix.OMG.Games.Data.Events
{
    using System;
    using System.Linq;
    using Google.ProtocolBuffers;
    using System.Collections.Generic;

    /// <summary>
    /// Event data for PROPERTY_UNAPPLIED
    /// </summary>
    public class PropertyUnappliedEvent : GameEvent, WithConcernedFightObject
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
        { get { return Games.Events.GameEventData.Types.EventType.PROPERTY_UNAPPLIED; } }

        /// <summary>
        /// Constructs an instance of the PropertyUnappliedEvent class from its protobuff form
        /// </summary>
        public PropertyUnappliedEvent(Games.Events.GameEventData proto)
        {
            // This uses the same slot layout as the applied-property event: Int1 is the fight
            // object and Int2 is the property. Either one missing throws ArgumentException.
            if (!proto.HasInt1)
            {
                throw new ArgumentException("concernedFightObject should be set");
            }
            m_concernedFightObject = proto.Int1;

            if (!proto.HasInt2)
            {
                throw new ArgumentException("property should be set");
            }
            m_property = proto.Int2;

            // Optional ids and the triggerer stay null when the message omits them, so zero
            // remains a real id.
            if (proto.HasRelatedTradingCardId)
            { m_relatedTradingCard = proto.RelatedTradingCardId; }
            else { m_relatedTradingCard = null; }

            if (proto.HasRelatedCardInstance)
            { m_relatedCardInstance = proto.RelatedCardInstance; }
            else { m_relatedCardInstance = null; }

            if (proto.HasTriggerer)
            { m_triggerer = proto.Triggerer; }
            else { m_triggerer = null; }

            // Nested events are rebuilt recursively, giving an empty list when none exist. A bad
            // nested message throws out of this constructor.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => { return GameEventFactory.FromProto(e); }).ToList();
        }

        /// <summary>
        /// Constructs an instance of the PropertyUnappliedEvent class from its individual fields values
        /// </summary>
        public PropertyUnappliedEvent(
            int concernedFightObject,
            int property,
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_property = property;
            // The list is stored as given, possibly null. Triggerer stays null on this path.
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
