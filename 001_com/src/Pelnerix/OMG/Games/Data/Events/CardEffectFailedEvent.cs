/*
 * Holds a CARD_EFFECT_FAILED game event, which has no required payload: only nullable related
 * card, trading-card and triggerer ids plus triggered child events. The message constructor copies
 * whichever optional ids are present and decodes children through GameEventFactory.FromProto.
 * Because no field is mandatory, it has no validation step of its own.
 */
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class CardEffectFailedEvent : GameEvent
    {
        private readonly int? m_relatedCardInstance;

        private readonly int? m_relatedTradingCard;

        private readonly int? m_triggerer;

        private IList<GameEvent> m_triggeredEvents;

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
                return GameEventData.Types.EventType.CARD_EFFECT_FAILED;
            }
        }

        /// <summary>
        /// No Has check guards entry here, so any message is accepted at this level. Failures can
        /// only come from the nested decoding below.
        /// </summary>
        public CardEffectFailedEvent(GameEventData proto)
        {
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
            // ToList converts children eagerly. An empty nested list yields an empty, non-null
            // TriggeredEvents.
            m_triggeredEvents = proto.TriggeredEventsList.Select<GameEventData, GameEvent>((GameEventData e) => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// Every parameter is optional, so a call with no arguments leaves all ids and
        /// TriggeredEvents null. Triggerer is never set by this constructor.
        /// </summary>
        public CardEffectFailedEvent(IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    }
}
