/*
 * Represents a game event that ends a triggerable capacity on a fight object. It uses the same
 * Int1 and Int2 layout as NewTriggerableCapacityEvent: fight object first, then unique id. The
 * message constructor throws ArgumentException if either is missing and stores the optional
 * trading card, card instance and triggerer identifiers as null when absent. It rebuilds nested
 * events through GameEventFactory.FromProto. No capacity type is carried, only the id.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class TriggerableCapacityEndedEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;
        /// <summary>
        /// Read from Int2, the same slot NewTriggerableCapacityEvent uses for its uniqueId.
        /// </summary>
        private int m_uniqueId;
        /// <summary>
        /// Readonly along with the next two fields; only a constructor writes them.
        /// </summary>
        private readonly Int32? m_relatedCardInstance;
        private readonly Int32? m_relatedTradingCard;
        private readonly Int32? m_triggerer;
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

        public int UniqueId
        {
            get
            {
                return m_uniqueId;
            }

            set
            {
                m_uniqueId = value;
            }
        }

        public Int32? RelatedCardInstance
        {
            get
            {
                return m_relatedCardInstance;
            }
        }

        public Int32? RelatedTradingCard
        {
            get
            {
                return m_relatedTradingCard;
            }
        }

        public Int32? Triggerer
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
                return GameEventData.Types.EventType.TRIGGERABLE_CAPACITY_ENDED;
            }
        }

        /// <summary>
        /// Int1 is checked before Int2, so a message missing both fails with the
        /// concernedFightObject message.
        /// </summary>
        public TriggerableCapacityEndedEvent(GameEventData proto)
        {
            if (!proto.HasInt1)
            {
                throw new ArgumentException("concernedFightObject should be set");
            }

            m_concernedFightObject = proto.Int1;
            if (!proto.HasInt2)
            {
                throw new ArgumentException("uniqueId should be set");
            }

            m_uniqueId = proto.Int2;
            // Absent optional identifiers are stored as null instead of the message's default
            // values.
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

            // Nested messages are converted in stored order into a new list, which is empty rather
            // than null when there are none.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// Triggerer is not a parameter and stays null. triggeredEvents defaults to null, and the
        /// two Int32? parameters compile even when passed in the wrong order.
        /// </summary>
        public TriggerableCapacityEndedEvent(int concernedFightObject, int uniqueId, IList<GameEvent> triggeredEvents = null, Int32? relatedCardInstance = null, Int32? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_uniqueId = uniqueId;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    }
}
