/*
 * Game event tagged SET_HIT_LIMIT that ties one ValueModif, Limit, to a fight object. The proto
 * constructor requires Int1 for the fight object and ValueModification1 for the limit, which
 * ValueModif.From converts. It also copies whichever of the card instance, trading card and
 * triggerer links are flagged. Nested follow-on events are decoded through
 * GameEventFactory.FromProto. The code constructor accepts the same data directly without checks,
 * and the three links stay readonly after construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /*PROTOGEN_FIELDNAME:eventType*//*Warning : Handmade generated part bellow { ... } end of handmade part !*/
    public class SetHitLimitEvent : GameEvent, WithConcernedFightObject
    /*PROTOGEN_FIELDNAME:eventType*/ {
        /// <summary>
        /// Backs the WithConcernedFightObject contract and is read from slot Int1 in the proto
        /// path.
        /// </summary>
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
      
//{ PROTOGEN_CUSTOM    

        private ValueModif m_limit;
        /// <summary>
        /// Nullable and readonly, so absence is kept as null and the value cannot change after
        /// construction.
        /// </summary>
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;

        private IList<GameEvent> m_triggeredEvents;

        public ValueModif Limit
        {
            get
            {
                return m_limit;
            }
            set
            {
                m_limit = value;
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
      get { return GameEventData.Types.EventType.SET_HIT_LIMIT; }
    }

    public SetHitLimitEvent(GameEventData proto)
    {
      if (!proto.HasInt1) throw new ArgumentException("concernedFightObject should be set");
      m_concernedFightObject = proto.Int1;
      // The fight-object check runs first, so a proto missing both slots reports
      // "concernedFightObject should be set". Once present, the limit is converted by
      // ValueModif.From rather than kept as the proto message.
      if (!proto.HasValueModification1) throw new ArgumentException("limit should be set");
      m_limit = ValueModif.From(proto.ValueModification1);

      if (proto.HasRelatedTradingCardId) {
        m_relatedTradingCard = proto.RelatedTradingCardId;
      }

      if (proto.HasRelatedCardInstance) {
        m_relatedCardInstance = proto.RelatedCardInstance;
      }

      if (proto.HasTriggerer) {
        m_triggerer = proto.Triggerer;
      }

      // Decoding is eager because of ToList, and an empty repeated field yields an empty list.
      m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
    }

    /// <summary>
    /// Stores the arguments as given. Triggerer has no parameter here and stays null, and
    /// triggeredEvents defaults to null.
    /// </summary>
    public SetHitLimitEvent(
      int concernedFightObject,
      ValueModif limit,
      IList<GameEvent> triggeredEvents = null,
      int? relatedCardInstance = null,
      int? relatedTradingCard = null
      
      )
    {
      this.m_concernedFightObject = concernedFightObject;
      this.m_limit = limit;
      m_triggeredEvents = triggeredEvents;
      m_relatedCardInstance = relatedCardInstance;
      m_relatedTradingCard = relatedTradingCard;
    }
//} PROTOGEN_CUSTOM    

    }
}
