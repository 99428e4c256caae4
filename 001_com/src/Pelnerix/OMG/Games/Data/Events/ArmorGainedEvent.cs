/*
 * Holds an ARMOR_GAINED game event: one concerned fight-object id, a ValueModif stored as Value,
 * nullable related card, trading-card and triggerer ids, and child events. The class implements
 * WithConcernedFightObject rather than WithConcernedFighter, with the id taken from Int1. Message
 * decoding checks both required fields, then copies optional ids and decodes nested events through
 * GameEventFactory.FromProto. A value constructor builds the same state directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class ArmorGainedEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;

        private ValueModif m_value;

        private readonly int? m_relatedCardInstance;

        private readonly int? m_relatedTradingCard;

        private readonly int? m_triggerer;

        private IList<GameEvent> m_triggeredEvents;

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

        public ValueModif Value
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
                return GameEventData.Types.EventType.ARMOR_GAINED;
            }
        }

        /// <summary>
        /// Int1 supplies the fight-object id and is checked before ValueModification1. A missing
        /// one throws ArgumentException naming concernedFightObject or value.
        /// </summary>
        public ArmorGainedEvent(GameEventData proto)
        {
            if (!proto.HasInt1)
            {
                throw new ArgumentException("concernedFightObject should be set");
            }
            m_concernedFightObject = proto.Int1;
            if (!proto.HasValueModification1)
            {
                throw new ArgumentException("value should be set");
            }
            m_value = ValueModif.From(proto.ValueModification1);
            // Optional ids become null whenever their Has flag is false, so an unset field never
            // reads as a real id.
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
            // Every nested message is decoded now by ToList, so errors in
            // GameEventFactory.FromProto propagate out of this constructor. No children gives an
            // empty list.
            m_triggeredEvents = proto.TriggeredEventsList.Select<GameEventData, GameEvent>((GameEventData e) => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// triggeredEvents defaults to null and is stored as the same list object the caller
        /// passed. There is no triggerer argument, so Triggerer stays null for events built from
        /// values.
        /// </summary>
        public ArmorGainedEvent(int concernedFightObject, ValueModif value, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_value = value;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    }
}
