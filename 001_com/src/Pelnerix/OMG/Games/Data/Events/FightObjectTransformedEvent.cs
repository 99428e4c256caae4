/*
 * Records that a fight object was transformed; beyond the shared metadata it carries only the
 * concerned object's id. The message constructor requires Int1 and throws ArgumentException
 * without it. It takes related trading card, related card instance and triggerer as optional
 * nullable values, and decodes nested triggered events through GameEventFactory.FromProto. A
 * second constructor builds the event directly from values.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Pelnerix.OMG.Games.Data;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    /// Implements WithConcernedFightObject like the move and AOE events, so shared handlers can
    /// treat them alike.
    /// </summary>
    public class FightObjectTransformedEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;
        public int ConcernedFightObject { get { return m_concernedFightObject; } set { m_concernedFightObject = value; } }

        private readonly int? m_relatedCardInstance;
        public int? RelatedCardInstance { get { return m_relatedCardInstance; } }

        private readonly int? m_relatedTradingCard;
        public int? RelatedTradingCard { get { return m_relatedTradingCard; } }

        private readonly int? m_triggerer;
        public int? Triggerer { get { return m_triggerer; } }

        private IList<GameEvent> m_triggeredEvents;
        public IList<GameEvent> TriggeredEvents { get { return m_triggeredEvents; } set { m_triggeredEvents = value; } }
        /// <summary>
        /// Constant tag FIGHT_OBJECT_TRANSFORMED, whichever constructor was used.
        /// </summary>
        public Pelnerix.OMG.Games.Events.GameEventData.Types.EventType EventType { get { return Pelnerix.OMG.Games.Events.GameEventData.Types.EventType.FIGHT_OBJECT_TRANSFORMED; } }

        public  FightObjectTransformedEvent(Pelnerix.OMG.Games.Events.GameEventData proto)
        {
            // Int1 is the only required slot here; no details of the transformation are read from
            // the message.
            if (!proto.HasInt1)
            {
                throw new ArgumentException("concernedFightObject should be set");
            }
            m_concernedFightObject = proto.Int1;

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

            // Each nested message goes through the factory, so a triggered event can itself hold
            // further triggered events.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// triggeredEvents defaults to null here, whereas the message path always yields a list.
        /// </summary>
        public  FightObjectTransformedEvent(int concernedFightObject, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    }
}
