/*
 * Records the end of a fight as a FIGHT_ENDED event that carries only the shared optional fields:
 * related card instance, related trading card, triggerer and nested events. It has no required
 * fields, so reading it from a GameEventData message involves no presence checks.
 */
using System.Collections.Generic;
using Google.ProtocolBuffers;
using System.Linq;
using static Pelnerix.OMG.Games.Events;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class FightEndedEvent : GameEvent
    {
        private readonly int? m_relatedCardInstance;
        public int? RelatedCardInstance
        {
            get {
                return m_relatedCardInstance;
            }
        }

        private readonly int? m_relatedTradingCard;
        public int? RelatedTradingCard
        {
            get {
                return m_relatedTradingCard;
            }
        }

        private readonly int? m_triggerer;
        public int? Triggerer
        {
            get {
                return m_triggerer;
            }
        }

        /// <summary>
        /// Settable, so child events can be attached after construction; the value constructor
        /// leaves it null unless a list is given.
        /// </summary>
        private IList<GameEvent> m_triggeredEvents;
        public IList<GameEvent> TriggeredEvents
        {
            get {
                return m_triggeredEvents;
            }
            set {
                m_triggeredEvents = value;
            }
        }

        public GameEventData.Types.EventType EventType {
          get {
              return GameEventData.Types.EventType.FIGHT_ENDED;
          }
        }

        /// <summary>
        /// Copies each optional field only when its Has flag is set and leaves it null otherwise.
        /// Nested messages are converted through GameEventFactory.FromProto into a new, possibly
        /// empty list.
        /// </summary>
        public FightEndedEvent(GameEventData proto)
        {
            if(proto.HasRelatedTradingCardId) m_relatedTradingCard = proto.RelatedTradingCardId;
            else m_relatedTradingCard = null;
            if(proto.HasRelatedCardInstance) m_relatedCardInstance = proto.RelatedCardInstance;
            else m_relatedCardInstance = null;
            if(proto.HasTriggerer) m_triggerer = proto.Triggerer;
            else m_triggerer = null;
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// Every parameter is optional, so new FightEndedEvent() yields all-null fields. Triggerer
        /// has no parameter and is always null on this path.
        /// </summary>
        public FightEndedEvent(
                    IList<GameEvent> triggeredEvents = null,
                    int? relatedCardInstance = null,
                    int? relatedTradingCard = null)
        {
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    } // class FightEndedEvent

} // namespace Pelnerix.OMG.Games.Data.Events
