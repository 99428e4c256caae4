/*
 * Game event tagged SHOOTER_RANGE that gives a fight object a minimum range, a maximum range and a
 * HasRange flag. The proto constructor reads the bounds from ValueModification1 and
 * ValueModification2, converting each through ValueModif.From, and the flag from Bool1. It throws
 * ArgumentException at the first absent slot. Optional readonly links to a card instance, trading
 * card and triggerer are copied when flagged, and nested follow-on events are decoded recursively.
 * The code constructor takes the same values without checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /*PROTOGEN_FIELDNAME:eventType*//*Warning : Handmade generated part bellow { ... } end of handmade part !*/
    public class ShooterRangeEvent : GameEvent, WithConcernedFightObject
    /*PROTOGEN_FIELDNAME:eventType*/ {
        /// <summary>
        /// Backs the WithConcernedFightObject contract; the proto constructor reads it from slot
        /// Int1.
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

        private ValueModif m_rangeMin;
        private ValueModif m_rangeMax;
        /// <summary>
        /// Stored separately from the two bounds. Both bounds are still required in a proto even
        /// when this flag is false, because each slot has its own check.
        /// </summary>
        private bool m_hasRange;
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;

        /// <summary>
        /// A list after proto decoding, but null when the code constructor gets no list.
        /// </summary>
        private IList<GameEvent> m_triggeredEvents;

        public ValueModif RangeMin
        {
            get
            {
                return m_rangeMin;
            }
            set
            {
                m_rangeMin = value;
            }
        }

        public ValueModif RangeMax
        {
            get
            {
                return m_rangeMax;
            }
            set
            {
                m_rangeMax = value;
            }
        }

        public bool HasRange
        {
            get
            {
                return m_hasRange;
            }
            set
            {
                m_hasRange = value;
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
      get { return GameEventData.Types.EventType.SHOOTER_RANGE; }
    }

    public ShooterRangeEvent(GameEventData proto)
    {
      if (!proto.HasInt1) throw new ArgumentException("concernedFightObject should be set");
      m_concernedFightObject = proto.Int1;
      // The slots are checked in the order min, max, flag. A proto with ValueModification1 but no
      // ValueModification2 fails with "rangeMax should be set" after the minimum was already
      // converted.
      if (!proto.HasValueModification1) throw new ArgumentException("rangeMin should be set");
      m_rangeMin = ValueModif.From(proto.ValueModification1);
      if (!proto.HasValueModification2) throw new ArgumentException("rangeMax should be set");
      m_rangeMax = ValueModif.From(proto.ValueModification2);
      if (!proto.HasBool1) throw new ArgumentException("hasRange should be set");
      m_hasRange = proto.Bool1;

      if (proto.HasRelatedTradingCardId) {
        m_relatedTradingCard = proto.RelatedTradingCardId;
      }

      if (proto.HasRelatedCardInstance) {
        m_relatedCardInstance = proto.RelatedCardInstance;
      }

      if (proto.HasTriggerer) {
        m_triggerer = proto.Triggerer;
      }

      // ToList forces recursive decoding of each nested proto here, so failures surface during
      // construction.
      m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
    }

    /// <summary>
    /// Assigns the bounds and flag without comparing them, so rangeMin greater than rangeMax is
    /// accepted. Triggerer stays null.
    /// </summary>
    public ShooterRangeEvent(
      int concernedFightObject,
      ValueModif rangeMin,
      ValueModif rangeMax,
      bool hasRange,
      IList<GameEvent> triggeredEvents = null,
      int? relatedCardInstance = null,
      int? relatedTradingCard = null
      
      )
    {
      this.m_concernedFightObject = concernedFightObject;
      this.m_rangeMin = rangeMin;
      this.m_rangeMax = rangeMax;
      this.m_hasRange = hasRange;
      m_triggeredEvents = triggeredEvents;
      m_relatedCardInstance = relatedCardInstance;
      m_relatedTradingCard = relatedTradingCard;
    }
//} PROTOGEN_CUSTOM    

    }
}
