/*
 * Records a DofusType value revealed for a fight object, as a DOFUS_REVEALED event. It can be
 * rebuilt from a GameEventData message or built from values. The proto constructor requires the
 * target in Int1 and the type in Int2, and every other field is optional.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using System.Linq;
using static Pelnerix.OMG.Games.Events;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class DofusRevealedEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;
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

        /// <summary>
        /// A plain int taken from the Int2 slot; no range is checked.
        /// </summary>
        private int m_dofusType;
        public int DofusType
        {
            get
            {
                return m_dofusType;
            }
            set 
            {
                m_dofusType = value;
            }
        }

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
        /// Readonly, and set only when the event is built from a message that has a Triggerer.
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
              return GameEventData.Types.EventType.DOFUS_REVEALED;
          }
        }

        /// <summary>
        /// Int1 is read as the target and Int2 as the dofus type, and the first one missing throws
        /// ArgumentException. For a message with neither, the error therefore names
        /// concernedFightObject.
        /// </summary>
        public DofusRevealedEvent(GameEventData proto)
        {
            if(!proto.HasInt1)
                throw new ArgumentException("concernedFightObject should be set");
            m_concernedFightObject = proto.Int1;
            if(!proto.HasInt2)
                throw new ArgumentException("dofusType should be set");
            m_dofusType = proto.Int2;
            // Each optional field stays null unless its Has flag is set.
            if(proto.HasRelatedTradingCardId) m_relatedTradingCard = proto.RelatedTradingCardId;
            else m_relatedTradingCard = null;
            if(proto.HasRelatedCardInstance) m_relatedCardInstance = proto.RelatedCardInstance;
            else m_relatedCardInstance = null;
            if(proto.HasTriggerer) m_triggerer = proto.Triggerer;
            else m_triggerer = null;
            // Nested messages are turned into child events through GameEventFactory.FromProto, and
            // the resulting list is new and may be empty.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// Assigns values with no checks. Triggerer remains null, and triggeredEvents is null
        /// unless a list is passed.
        /// </summary>
        public DofusRevealedEvent(
                    int concernedFightObject,
                    int dofusType,
                    IList<GameEvent> triggeredEvents = null,
                    int? relatedCardInstance = null,
                    int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_dofusType = dofusType;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    } // class DofusRevealedEvent

} // namespace Pelnerix.OMG.Games.Data.Events
