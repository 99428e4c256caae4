namespace Pelnerix.OMG.Games.Data.Events
{
    using System.Linq;
    using Google.ProtocolBuffers;
    using System.Collections.Generic;

    /// <summary>
    /// Event data for NOW
    /// </summary>
    public class NowEvent : GameEvent
    {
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
        { get { return Games.Events.GameEventData.Types.EventType.NOW; } }

        /// <summary>
        /// Constructs an instance of the NowEvent class from its protobuff form
        /// </summary>
        public NowEvent(Games.Events.GameEventData proto)
        {
            // The NOW event has no required fields, so an empty proto message still builds a valid
            // event. Only the optional and nested fields are read.
            if (proto.HasRelatedTradingCardId)
            { m_relatedTradingCard = proto.RelatedTradingCardId; }
            else { m_relatedTradingCard = null; }

            if (proto.HasRelatedCardInstance)
            { m_relatedCardInstance = proto.RelatedCardInstance; }
            else { m_relatedCardInstance = null; }

            if (proto.HasTriggerer)
            { m_triggerer = proto.Triggerer; }
            else { m_triggerer = null; }

            // A missing repeated field gives an empty list. Each nested event goes through the
            // factory and may throw on bad input.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => { return GameEventFactory.FromProto(e); }).ToList();
        }

        /// <summary>
        /// Constructs an instance of the NowEvent class from its individual fields values
        /// </summary>
        public NowEvent(
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            // The triggered list is stored as given and is null by default, unlike the proto path,
            // which never yields null.
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }

        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        /// <summary>
        /// Nothing but the proto constructor sets the triggerer, so value-built NOW events keep it
        /// null.
        /// </summary>
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;
    }
}
