/*
 * Game event tagged TURN_STARTED_READY that names one fighter through the WithConcernedFighter
 * contract. The proto constructor requires that fighter in slot Int1 and throws ArgumentException
 * if it is absent. It then copies whichever optional links are flagged, namely the related trading
 * card, card instance and triggerer. Nested follow-on events are decoded through
 * GameEventFactory.FromProto. The code constructor takes the fighter and optional extras directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /*PROTOGEN_FIELDNAME:eventType*//*Warning : Handmade generated part bellow { ... } end of handmade part !*/
    public class TurnStartedReadyEvent : GameEvent, WithConcernedFighter
    /*PROTOGEN_FIELDNAME:eventType*/ {
        /// <summary>
        /// Refers to a fighter, through WithConcernedFighter, rather than to a fight object as in
        /// the events above.
        /// </summary>
        private int m_concernedFighter;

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
      
//{ PROTOGEN_CUSTOM    

        private readonly int? m_relatedCardInstance;
        /// <summary>
        /// Readonly nullable links, left null when the proto lacks the matching flag.
        /// </summary>
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;

        /// <summary>
        /// Decoded from a proto it is always a list, empty when the proto has no nested events;
        /// from the code constructor it may be null.
        /// </summary>
        private IList<GameEvent> m_triggeredEvents;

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

    public GameEventData.Types.EventType EventType
    {
      get { return GameEventData.Types.EventType.TURN_STARTED_READY; }
    }

    public TurnStartedReadyEvent(GameEventData proto)
    {
      // Int1 is the only required slot; without it construction stops before any optional link is
      // read.
      if (!proto.HasInt1) throw new ArgumentException("concernedFighter should be set");
      m_concernedFighter = proto.Int1;

      if (proto.HasRelatedTradingCardId) {
        m_relatedTradingCard = proto.RelatedTradingCardId;
      }

      if (proto.HasRelatedCardInstance) {
        m_relatedCardInstance = proto.RelatedCardInstance;
      }

      if (proto.HasTriggerer) {
        m_triggerer = proto.Triggerer;
      }

      // ToList makes the nested decoding happen here rather than when the list is first
      // enumerated.
      m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
    }

    /// <summary>
    /// Triggerer has no parameter and stays null, and TriggeredEvents is null unless a list is
    /// given.
    /// </summary>
    public TurnStartedReadyEvent(
      int concernedFighter,
      IList<GameEvent> triggeredEvents = null,
      int? relatedCardInstance = null,
      int? relatedTradingCard = null
      
      )
    {
      this.m_concernedFighter = concernedFighter;
      m_triggeredEvents = triggeredEvents;
      m_relatedCardInstance = relatedCardInstance;
      m_relatedTradingCard = relatedTradingCard;
    }
//} PROTOGEN_CUSTOM    

    }
}
