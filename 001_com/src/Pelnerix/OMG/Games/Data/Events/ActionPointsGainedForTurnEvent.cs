/*
 * Holds an ACTION_POINTS_GAINED_FOR_TURN game event: a concerned fighter id, a ValueModif,
 * optional related ids, a triggerer and triggered child events. It is filled either from a
 * GameEventData message or from direct arguments. Decoding a message validates the two required
 * fields first, then copies optional ids and recursively decodes children through
 * GameEventFactory.FromProto. The event type comes from a fixed constant, not from the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Core;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class ActionPointsGainedForTurnEvent : GameEvent, WithConcernedFighter
    {
        private int m_concernedFighter;

        private ValueModif m_modif;

        private readonly int? m_relatedCardInstance;

        private readonly int? m_relatedTradingCard;

        private readonly int? m_triggerer;

        private IList<GameEvent> m_triggeredEvents;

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

        public ValueModif Modif
        {
            get
            {
                return m_modif;
            }
            set
            {
                m_modif = value;
            }
        }

        public int? RelatedCardInstance
        {
            get
            {
                return m_relatedCardInstance;
            }
        }

        public int? RelatedTradingCard
        {
            get
            {
                return m_relatedTradingCard;
            }
        }

        public int? Triggerer
        {
            get
            {
                return m_triggerer;
            }
        }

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

        public GameEventData.Types.EventType EventType
        {
            get
            {
                return GameEventData.Types.EventType.ACTION_POINTS_GAINED_FOR_TURN;
            }
        }

        /// <summary>
        /// Missing Int1 or ValueModification1 throws ArgumentException. Int1 is checked first, so
        /// it decides the message when both are absent, and no optional field is touched after a
        /// failure.
        /// </summary>
        public ActionPointsGainedForTurnEvent(GameEventData proto)
        {
            if (!proto.HasInt1)
            {
                throw new ArgumentException("concernedFighter should be set");
            }
            m_concernedFighter = proto.Int1;
            if (!proto.HasValueModification1)
            {
                throw new ArgumentException("modif should be set");
            }
            m_modif = ValueModif.From(proto.ValueModification1);
            // The trading card id is read from RelatedTradingCardId. Like the card instance and
            // triggerer below, it becomes null rather than a default number when the flag is
            // unset.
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
            // Children are built eagerly by ToList, so any failure inside
            // GameEventFactory.FromProto surfaces here. An empty nested list still gives a
            // non-null, empty TriggeredEvents.
            m_triggeredEvents = proto.TriggeredEventsList.Select<GameEventData, GameEvent>((GameEventData e) => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// Only concernedFighter and modif are required. triggeredEvents may stay null and is
        /// stored as the same list object the caller passed. Triggerer has no parameter and remains
        /// null.
        /// </summary>
        public ActionPointsGainedForTurnEvent(int concernedFighter, ValueModif modif, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_concernedFighter = concernedFighter;
            m_modif = modif;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    }
}
