namespace Pelnerix.OMG.Games.Data.Events
{
    using System;
    using System.Linq;
    using Google.ProtocolBuffers;
    using System.Collections.Generic;

    /// <summary>
    /// Event data for SUMMONING_CHANGED_TEAM
    /// </summary>
    public class SummoningChangedTeamEvent : GameEvent, WithConcernedFightObject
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
        /// Getter and setter for NewOwnerFighter field
        /// </summary>
        public int NewOwnerFighter
        {
            get
            {
                return m_newOwnerFighter;
            }
            set
            {
                m_newOwnerFighter = value;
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
        { get { return Games.Events.GameEventData.Types.EventType.SUMMONING_CHANGED_TEAM; } }

        /// <summary>
        /// Constructs an instance of the SummoningChangedTeamEvent class from its protobuff form
        /// </summary>
        public SummoningChangedTeamEvent(Games.Events.GameEventData proto)
        {
            // Int2 here is the new owner fighter. Both fields are required, and a missing one
            // throws ArgumentException.
            if (!proto.HasInt1)
            {
                throw new ArgumentException("concernedFightObject should be set");
            }
            m_concernedFightObject = proto.Int1;

            if (!proto.HasInt2)
            {
                throw new ArgumentException("newOwnerFighter should be set");
            }
            m_newOwnerFighter = proto.Int2;

            // Absent optional fields become null, so zero is not confused with "not given".
            if (proto.HasRelatedTradingCardId)
            { m_relatedTradingCard = proto.RelatedTradingCardId; }
            else { m_relatedTradingCard = null; }

            if (proto.HasRelatedCardInstance)
            { m_relatedCardInstance = proto.RelatedCardInstance; }
            else { m_relatedCardInstance = null; }

            if (proto.HasTriggerer)
            { m_triggerer = proto.Triggerer; }
            else { m_triggerer = null; }

            // Nested events are rebuilt into a new list, which is empty when the message has none.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => { return GameEventFactory.FromProto(e); }).ToList();
        }

        /// <summary>
        /// Constructs an instance of the SummoningChangedTeamEvent class from its individual fields values
        /// </summary>
        public SummoningChangedTeamEvent(
            int concernedFightObject,
            int newOwnerFighter,
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_newOwnerFighter = newOwnerFighter;
            // The caller's list is kept as passed and defaults to null. Triggerer has no parameter
            // and stays null.
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }

        private int m_concernedFightObject;
        private int m_newOwnerFighter;

        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;
    }
}
