/*
 * Records an effect stopping, as an EFFECT_STOPPED event with no data of its own beyond the fields
 * these events share: related card instance, related trading card, triggerer and nested events.
 * Because no field is required, the proto constructor has no presence checks and no
 * ArgumentException paths.
 */
using System.Collections.Generic;
using Google.ProtocolBuffers;
using System.Linq;
using static Pelnerix.OMG.Games.Events;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class EffectStoppedEvent : GameEvent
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

        /// <summary>
        /// Readonly, and the value constructor never sets it.
        /// </summary>
        private readonly int? m_triggerer;
        public int? Triggerer
        {
            get {
                return m_triggerer;
            }
        }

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
              return GameEventData.Types.EventType.EFFECT_STOPPED;
          }
        }

        /// <summary>
        /// Each optional field is null unless the message's Has flag is set. Nested messages become
        /// child events through GameEventFactory.FromProto, collected in a new list.
        /// </summary>
        public EffectStoppedEvent(GameEventData proto)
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
        /// All parameters are optional, so new EffectStoppedEvent() gives an event whose fields,
        /// including Triggerer and TriggeredEvents, are all null.
        /// </summary>
        public EffectStoppedEvent(
                    IList<GameEvent> triggeredEvents = null,
                    int? relatedCardInstance = null,
                    int? relatedTradingCard = null)
        {
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    } // class EffectStoppedEvent

} // namespace Pelnerix.OMG.Games.Data.Events
