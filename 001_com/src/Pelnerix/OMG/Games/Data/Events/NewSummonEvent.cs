/*
 * Holds the data of a NEW_SUMMON game event and builds it either from a protobuf GameEventData
 * message or from plain values. The protobuf constructor maps generic message slots (Int1–Int3,
 * CellCoord1, Uint1, Bool1, Bool2) onto named fields and throws ArgumentException when a required
 * slot is absent. It turns absent optional ids into null and converts nested triggered events
 * through GameEventFactory.FromProto. The value constructor does no checks and never sets
 * Triggerer, so Triggerer stays null on that path. Required fields can be changed later through
 * setters, while the three optional ids are fixed once constructed.
 */
namespace Pelnerix.OMG.Games.Data.Events
{
    using System;
    using System.Linq;
    using Google.ProtocolBuffers;
    using System.Collections.Generic;

    /// <summary>
    /// Event data for NEW_SUMMON
    /// </summary>
    public class NewSummonEvent : GameEvent, WithConcernedFightObject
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
        /// Getter and setter for OwnerFighter field
        /// </summary>
        public int OwnerFighter
        {
            get
            {
                return m_ownerFighter;
            }
            set
            {
                m_ownerFighter = value;
            }
        }

        /// <summary>
        /// Getter and setter for Where field
        /// </summary>
        public Coords Where
        {
            get
            {
                return m_where;
            }
            set
            {
                m_where = value;
            }
        }

        /// <summary>
        /// Getter and setter for TradingCardId field
        /// </summary>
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

        /// <summary>
        /// Getter and setter for CardInstanceId field
        /// </summary>
        public int CardInstanceId
        {
            get
            {
                return m_cardInstanceId;
            }
            set
            {
                m_cardInstanceId = value;
            }
        }

        /// <summary>
        /// Getter and setter for HasSummoningSickness field
        /// </summary>
        public bool HasSummoningSickness
        {
            get
            {
                return m_hasSummoningSickness;
            }
            set
            {
                m_hasSummoningSickness = value;
            }
        }

        /// <summary>
        /// Getter and setter for Resurrection field
        /// </summary>
        public bool Resurrection
        {
            get
            {
                return m_resurrection;
            }
            set
            {
                m_resurrection = value;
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
                // Returns whatever list reference was stored; from the value constructor with
                // triggeredEvents omitted, this is null.
                return m_triggeredEvents;
            }
            set
            {
                // Replaces the list reference itself rather than copying items into the existing
                // list.
                m_triggeredEvents = value;
            }
        }

        /// <summary>
        /// Read-only property that is so useful with serialization
        /// </summary>
        public Games.Events.GameEventData.Types.EventType EventType
        { get { return Games.Events.GameEventData.Types.EventType.NEW_SUMMON; } }

        /// <summary>
        /// Constructs an instance of the NewSummonEvent class from its protobuff form
        /// </summary>
        public NewSummonEvent(Games.Events.GameEventData proto)
        {
            // Checks run in this order and the first absent slot aborts construction, so a message
            // missing both Int1 and Int2 reports only "concernedFightObject should be set".
            if (!proto.HasInt1)
            {
                throw new ArgumentException("concernedFightObject should be set");
            }
            m_concernedFightObject = proto.Int1;

            if (!proto.HasInt2)
            {
                throw new ArgumentException("ownerFighter should be set");
            }
            m_ownerFighter = proto.Int2;

            // Slot mapping here puts the card instance in Int3 and the trading card in Uint1,
            // which differs from the value constructor's parameter order (tradingCardId before
            // cardInstanceId); keep both in step when adding fields.
            if (!proto.HasInt3)
            {
                throw new ArgumentException("cardInstanceId should be set");
            }
            m_cardInstanceId = proto.Int3;

            if (!proto.HasCellCoord1)
            {
                throw new ArgumentException("where should be set");
            }
            // The message's cell coordinate is converted to the game's Coords type through
            // Coords.From rather than stored as the protobuf value.
            m_where = Coords.From(proto.CellCoord1);

            if (!proto.HasUint1)
            {
                throw new ArgumentException("tradingCardId should be set");
            }
            m_tradingCardId = proto.Uint1;

            if (!proto.HasBool1)
            {
                throw new ArgumentException("hasSummoningSickness should be set");
            }
            // HasBool1 is tested separately from the value, so an explicitly sent false passes the
            // check while an unsent flag throws.
            m_hasSummoningSickness = proto.Bool1;

            if (!proto.HasBool2)
            {
                throw new ArgumentException("resurrection should be set");
            }
            m_resurrection = proto.Bool2;

            // Absence becomes null instead of the protobuf default of 0, letting callers tell "not
            // sent" apart from an id of 0.
            if (proto.HasRelatedTradingCardId)
            { m_relatedTradingCard = proto.RelatedTradingCardId; }
            else { m_relatedTradingCard = null; }

            if (proto.HasRelatedCardInstance)
            { m_relatedCardInstance = proto.RelatedCardInstance; }
            else { m_relatedCardInstance = null; }

            if (proto.HasTriggerer)
            { m_triggerer = proto.Triggerer; }
            else { m_triggerer = null; }

            // ToList runs the conversion now, so each nested event is built during this
            // constructor rather than lazily on first enumeration, and any exception from
            // FromProto surfaces here.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => { return GameEventFactory.FromProto(e); }).ToList();
        }

        /// <summary>
        /// Constructs an instance of the NewSummonEvent class from its individual fields values
        /// </summary>
        public NewSummonEvent(
            int concernedFightObject,
            int ownerFighter,
            Coords where,
            uint tradingCardId,
            int cardInstanceId,
            bool hasSummoningSickness,
            bool resurrection,
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            // No validation on this path: any combination of values is accepted, unlike the
            // protobuf constructor.
            m_concernedFightObject = concernedFightObject;
            m_ownerFighter = ownerFighter;
            m_where = where;
            m_tradingCardId = tradingCardId;
            m_cardInstanceId = cardInstanceId;
            m_hasSummoningSickness = hasSummoningSickness;
            m_resurrection = resurrection;
            // Stores the caller's list reference as is, so later changes the caller makes to that
            // list show through TriggeredEvents.
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }

        /// <summary>
        /// Backing fields for the required values; each has a public setter and may change after
        /// construction.
        /// </summary>
        private int m_concernedFightObject;
        private int m_ownerFighter;
        private Coords m_where;
        private uint m_tradingCardId;
        private int m_cardInstanceId;
        private bool m_hasSummoningSickness;
        private bool m_resurrection;

        /// <summary>
        /// Optional ids are readonly; m_relatedCardInstance and m_relatedTradingCard are set by
        /// both constructors, while m_triggerer is set only by the protobuf one.
        /// </summary>
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;
    }
}
