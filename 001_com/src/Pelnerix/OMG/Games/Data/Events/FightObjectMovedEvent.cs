/*
 * Records a fight object moving from one cell to another, built either from a wire GameEventData
 * message or directly from values. The message constructor requires Int1 (the concerned fight
 * object), CellCoord1 and CellCoord2 (start and end cells, converted with Coords.From) and
 * MovementType1, and throws ArgumentException on the first one missing. Related trading card,
 * related card instance and triggerer are optional and become null when absent. Events triggered
 * by the move are decoded recursively through GameEventFactory.FromProto.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Pelnerix.OMG.Games.Data;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    /// Shares the WithConcernedFightObject contract, so generic handlers can find the moved object
    /// through ConcernedFightObject.
    /// </summary>
    public class FightObjectMovedEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;
        public int ConcernedFightObject { get { return m_concernedFightObject; } set { m_concernedFightObject = value; } }

        /// <summary>
        /// From and To hold the converted global Coords, not the message's raw cell coordinates.
        /// </summary>
        private global::Coords m_from;
        public global::Coords From { get { return m_from; } set { m_from = value; } }

        private global::Coords m_to;
        public global::Coords To { get { return m_to; } set { m_to = value; } }

        private global::Pelnerix.OMG.Games.Common.MovementType m_moveType;
        public global::Pelnerix.OMG.Games.Common.MovementType MoveType { get { return m_moveType; } set { m_moveType = value; } }

        private readonly int? m_relatedCardInstance;
        public int? RelatedCardInstance { get { return m_relatedCardInstance; } }

        private readonly int? m_relatedTradingCard;
        public int? RelatedTradingCard { get { return m_relatedTradingCard; } }

        private readonly int? m_triggerer;
        public int? Triggerer { get { return m_triggerer; } }

        private IList<GameEvent> m_triggeredEvents;
        public IList<GameEvent> TriggeredEvents { get { return m_triggeredEvents; } set { m_triggeredEvents = value; } }
        public Pelnerix.OMG.Games.Events.GameEventData.Types.EventType EventType { get { return Pelnerix.OMG.Games.Events.GameEventData.Types.EventType.FIGHT_OBJECT_MOVED; } }

        public  FightObjectMovedEvent(Pelnerix.OMG.Games.Events.GameEventData proto)
        {
            if (!proto.HasInt1)
            {
                throw new ArgumentException("concernedFightObject should be set");
            }
            m_concernedFightObject = proto.Int1;

            // Checks run in field order, so a message lacking several required slots reports only
            // the first missing one.
            if (!proto.HasCellCoord1)
            {
                throw new ArgumentException("from should be set");
            }
            // CellCoord1 is the start cell and CellCoord2 the end cell; swapping them would
            // reverse the recorded move.
            m_from = global::Coords.From(proto.CellCoord1);

            if (!proto.HasCellCoord2)
            {
                throw new ArgumentException("to should be set");
            }
            m_to = global::Coords.From(proto.CellCoord2);

            if (!proto.HasMovementType1)
            {
                throw new ArgumentException("moveType should be set");
            }
            m_moveType = proto.MovementType1;

            // Optional slot: when absent this gives null rather than a default number, so callers
            // can tell no related card apart from card zero.
            if (proto.HasRelatedTradingCardId)
            {
                m_relatedTradingCard = proto.RelatedTradingCardId;
            }
            else
            {
                m_relatedTradingCard = null;
            }

            if (proto.HasRelatedCardInstance)
            {
                m_relatedCardInstance = proto.RelatedCardInstance;
            }
            else
            {
                m_relatedCardInstance = null;
            }

            if (proto.HasTriggerer)
            {
                m_triggerer = proto.Triggerer;
            }
            else
            {
                m_triggerer = null;
            }

            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// Omitting triggeredEvents leaves TriggeredEvents null, so callers iterating it must
        /// handle null for events built this way.
        /// </summary>
        public  FightObjectMovedEvent(int concernedFightObject, global::Coords from, global::Coords to, global::Pelnerix.OMG.Games.Common.MovementType moveType, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_from = from;
            m_to = to;
            m_moveType = moveType;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    }
}
