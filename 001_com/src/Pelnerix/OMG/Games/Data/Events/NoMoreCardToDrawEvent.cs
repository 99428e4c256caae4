/*
 * Represents a game event for a player who has no card left to draw, with the player held as an
 * int. The message constructor takes the player from Int1 and throws ArgumentException if it is
 * absent. It stores the optional trading card, card instance and triggerer identifiers as null
 * when missing and rebuilds nested events through GameEventFactory.FromProto. EventType always
 * returns NO_MORE_CARD_TO_DRAW.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class NoMoreCardToDrawEvent : GameEvent
    {
        private int m_concernedPlayer;
        /// <summary>
        /// Readonly together with the next two fields, so these identifiers are fixed by the
        /// constructor that ran.
        /// </summary>
        private readonly Int32? m_relatedCardInstance;
        private readonly Int32? m_relatedTradingCard;
        private readonly Int32? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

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
                return GameEventData.Types.EventType.NO_MORE_CARD_TO_DRAW;
            }
        }

        /// <summary>
        /// Int1 is the only required value; without it the constructor throws before reading
        /// anything else.
        /// </summary>
        public NoMoreCardToDrawEvent(GameEventData proto)
        {
            if (!proto.HasInt1)
            {
                throw new ArgumentException("concernedPlayer should be set");
            }

            m_concernedPlayer = proto.Int1;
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

            // A missing triggerer becomes null, so callers can test HasValue instead of comparing
            // against a default.
            if (proto.HasTriggerer)
            {
                m_triggerer = proto.Triggerer;
            }
            else
            {
                m_triggerer = null;
            }

            // Every nested message is converted in order, and the result is a new list that is
            // never null on this path.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// triggeredEvents defaults to null and Triggerer is left null, so events built here can
        /// lack both.
        /// </summary>
        public NoMoreCardToDrawEvent(int concernedPlayer, IList<GameEvent> triggeredEvents = null, Int32? relatedCardInstance = null, Int32? relatedTradingCard = null)
        {
            m_concernedPlayer = concernedPlayer;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    }
}
