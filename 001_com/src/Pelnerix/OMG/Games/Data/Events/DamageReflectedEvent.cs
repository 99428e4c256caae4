/*
 * Represents a damage-reflected game event between two fight objects. It can be rebuilt from a
 * GameEventData message or built directly from values. The message constructor requires Int1 and
 * Int2, which become FightObjectFrom and FightObjectTo. It stores each absent optional identifier
 * as null and turns every nested message into a GameEvent through GameEventFactory.FromProto.
 * EventType is a constant, so every instance reports DAMAGE_REFLECTED whatever its data.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class DamageReflectedEvent : GameEvent
    {
        private int m_fightObjectFrom;
        private int m_fightObjectTo;
        /// <summary>
        /// The related identifiers and Triggerer are readonly, so only a constructor can set them;
        /// the two fight objects and TriggeredEvents stay writable through their setters.
        /// </summary>
        private readonly Int32? m_relatedCardInstance;
        private readonly Int32? m_relatedTradingCard;
        private readonly Int32? m_triggerer;
        /// <summary>
        /// Null after the value constructor when no list is passed; the message constructor always
        /// stores a list, empty when the message has no nested events.
        /// </summary>
        private IList<GameEvent> m_triggeredEvents;

        public int FightObjectFrom
        {
            get
            {
                return m_fightObjectFrom;
            }

            set
            {
                m_fightObjectFrom = value;
            }
        }

        public int FightObjectTo
        {
            get
            {
                return m_fightObjectTo;
            }

            set
            {
                m_fightObjectTo = value;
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
                return GameEventData.Types.EventType.DAMAGE_REFLECTED;
            }
        }

        /// <summary>
        /// Checks run in field order, so a message missing both Int1 and Int2 fails with the
        /// fightObjectFrom message and Int2 is never examined.
        /// </summary>
        public DamageReflectedEvent(GameEventData proto)
        {
            if (!proto.HasInt1)
            {
                throw new ArgumentException("fightObjectFrom should be set");
            }

            m_fightObjectFrom = proto.Int1;
            if (!proto.HasInt2)
            {
                throw new ArgumentException("fightObjectTo should be set");
            }

            m_fightObjectTo = proto.Int2;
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

            // Nested messages are converted one by one in their stored order, and ToList builds a
            // list that is separate from the message's repeated field.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// Triggerer is not a parameter and stays null here. relatedCardInstance and
        /// relatedTradingCard are both Int32?, so swapping them in a call still compiles; naming
        /// the argument, e.g. relatedTradingCard: 12, avoids that.
        /// </summary>
        public DamageReflectedEvent(int fightObjectFrom, int fightObjectTo, IList<GameEvent> triggeredEvents = null, Int32? relatedCardInstance = null, Int32? relatedTradingCard = null)
        {
            m_fightObjectFrom = fightObjectFrom;
            m_fightObjectTo = fightObjectTo;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    }
}
