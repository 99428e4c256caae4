namespace Pelnerix.OMG.Games.Data.Events
{
    using System;
    using System.Linq;
    using Google.ProtocolBuffers;
    using System.Collections.Generic;

    /// <summary>
    /// Event data for PLAYER_DAMAGES_BOOST
    /// </summary>
    public class PlayerDamagesBoostEvent : GameEvent
    {
        /// <summary>
        /// Getter and setter for ConcernedPlayer field
        /// </summary>
        public int ConcernedPlayer
        {
            get
            {
                return m_concernedPlayer;
            }
            set
            {
                m_concernedPlayer = value;
            }
        }

        /// <summary>
        /// Getter and setter for Id field
        /// </summary>
        public int Id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        /// <summary>
        /// Getter and setter for Value field
        /// </summary>
        public int Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }

        /// <summary>
        /// Getter and setter for Filter field
        /// </summary>
        public string Filter
        {
            get
            {
                return m_filter;
            }
            set
            {
                m_filter = value;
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
        { get { return Games.Events.GameEventData.Types.EventType.PLAYER_DAMAGES_BOOST; } }

        /// <summary>
        /// Constructs an instance of the PlayerDamagesBoostEvent class from its protobuff form
        /// </summary>
        public PlayerDamagesBoostEvent(Games.Events.GameEventData proto)
        {
            // All four fields are required. A message missing any one throws ArgumentException
            // before later fields are read.
            if (!proto.HasInt1)
            {
                throw new ArgumentException("concernedPlayer should be set");
            }
            m_concernedPlayer = proto.Int1;

            if (!proto.HasInt2)
            {
                throw new ArgumentException("id should be set");
            }
            // Int2 carries the boost id. Int1 is the concerned player, not a fight object as in
            // the property and summon events.
            m_id = proto.Int2;

            if (!proto.HasSint1)
            {
                throw new ArgumentException("value should be set");
            }
            // The boost value comes from a signed-integer slot, Sint1, not Int1, so it may be
            // negative. A value of zero is accepted.
            m_value = proto.Sint1;

            if (!proto.HasString1)
            {
                throw new ArgumentException("filter should be set");
            }
            // The filter is required to be present, but its text is not checked, so an empty
            // string passes.
            m_filter = proto.String1;

            // An absent optional field becomes null, which keeps zero distinct from "not given".
            if (proto.HasRelatedTradingCardId)
            { m_relatedTradingCard = proto.RelatedTradingCardId; }
            else { m_relatedTradingCard = null; }

            if (proto.HasRelatedCardInstance)
            { m_relatedCardInstance = proto.RelatedCardInstance; }
            else { m_relatedCardInstance = null; }

            if (proto.HasTriggerer)
            { m_triggerer = proto.Triggerer; }
            else { m_triggerer = null; }

            // Nested events are rebuilt recursively into a fresh list, which is empty when none
            // are sent.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => { return GameEventFactory.FromProto(e); }).ToList();
        }

        /// <summary>
        /// Constructs an instance of the PlayerDamagesBoostEvent class from its individual fields values
        /// </summary>
        public PlayerDamagesBoostEvent(
            int concernedPlayer,
            int id,
            int value,
            string filter,
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            m_concernedPlayer = concernedPlayer;
            m_id = id;
            m_value = value;
            // The filter is stored without a null check, so value-built events may carry a null
            // filter even though the proto path requires one.
            m_filter = filter;
            // The caller's list is kept as passed and defaults to null. Triggerer stays null
            // because there is no parameter for it.
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }

        private int m_concernedPlayer;
        private int m_id;
        private int m_value;
        private string m_filter;

        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;
    }
}
