/*
 * Turns one GameEventData protocol message into a typed event object by copying its numbered
 * generic slots into named properties, and refuses any message that lacks one of the required
 * slots. The optional related-card and triggerer slots become nullable values. Nested triggered
 * events are converted one by one through GameEventFactory, so one constructor call rebuilds a
 * whole tree of events.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    /// Event data for NEW_A_O_E: an area effect card put on a cell. Slots are read as for
    /// NewSummonEvent.
    /// </summary>
    public class NewAOEEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;
        public int ConcernedFightObject { get { return m_concernedFightObject; } set { m_concernedFightObject = value; } }

        private int m_ownerFighter;
        public int OwnerFighter { get { return m_ownerFighter; } set { m_ownerFighter = value; } }

        private int m_cardInstanceId;
        public int CardInstanceId { get { return m_cardInstanceId; } set { m_cardInstanceId = value; } }

        private Coords m_where;
        public Coords Where { get { return m_where; } set { m_where = value; } }

        private uint m_tradingCardId;
        public uint TradingCardId { get { return m_tradingCardId; } set { m_tradingCardId = value; } }

        /// <summary>
        /// Related card, related trading card and triggerer are fixed at construction; unlike the
        /// five required values above, they have no setter.
        /// </summary>
        private readonly int? m_relatedCardInstance;
        public int? RelatedCardInstance { get { return m_relatedCardInstance; } }

        private readonly int? m_relatedTradingCard;
        public int? RelatedTradingCard { get { return m_relatedTradingCard; } }

        private readonly int? m_triggerer;
        public int? Triggerer { get { return m_triggerer; } }

        private IList<GameEvent> m_triggeredEvents;
        public IList<GameEvent> TriggeredEvents { get { return m_triggeredEvents; } set { m_triggeredEvents = value; } }
        /// <summary>
        /// Fixed for this class; the constructor does not read the message's own event type slot.
        /// </summary>
        public GameEventData.Types.EventType EventType { get { return GameEventData.Types.EventType.NEW_A_O_E; } }

        /// <summary>
        /// Rebuilds the event from a protocol message. Required fields are checked in order (Int1,
        /// Int2, Int3, CellCoord1, Uint1), and the first one missing throws ArgumentException.
        /// Missing optional fields become null.
        /// </summary>
        public NewAOEEvent(GameEventData proto)
        {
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

            if (!proto.HasInt3)
            {
                throw new ArgumentException("cardInstanceId should be set");
            }
            m_cardInstanceId = proto.Int3;

            if (!proto.HasCellCoord1)
            {
                throw new ArgumentException("where should be set");
            }
            m_where = Coords.From(proto.CellCoord1);

            if (!proto.HasUint1)
            {
                throw new ArgumentException("tradingCardId should be set");
            }
            m_tradingCardId = proto.Uint1;

            // RelatedTradingCardId is read from the wire as an int32, which is why this slot is
            // int? while TradingCardId above is uint.
            if (proto.HasRelatedTradingCardId)
            { m_relatedTradingCard = proto.RelatedTradingCardId; }
            else { m_relatedTradingCard = null; }

            if (proto.HasRelatedCardInstance)
            { m_relatedCardInstance = proto.RelatedCardInstance; }
            else { m_relatedCardInstance = null; }

            if (proto.HasTriggerer)
            { m_triggerer = proto.Triggerer; }
            else { m_triggerer = null; }

            // ToList converts every nested event now rather than lazily, so an exception from
            // GameEventFactory.FromProto for any nested event escapes this constructor; an empty
            // list on the message gives an empty list here.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }
    }
}
