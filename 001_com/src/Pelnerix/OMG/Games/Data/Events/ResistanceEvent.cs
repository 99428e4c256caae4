/*
 * Game event tagged RESISTANCE that ties one ValueModif, Modif, to a fight object. The proto
 * constructor requires Int1 for the fight object and ValueModification1 for the modification,
 * which ValueModif.From converts before it is stored. It also copies the optional card instance,
 * trading card and triggerer links, and decodes nested follow-on events recursively. The code
 * constructor takes the fight object and modification directly, without checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /*PROTOGEN_FIELDNAME:eventType*//*Warning : Handmade generated part bellow { ... } end of handmade part !*/
    public class ResistanceEvent : GameEvent, WithConcernedFightObject
    /*PROTOGEN_FIELDNAME:eventType*/ {
        /// <summary>
        /// Backs the WithConcernedFightObject contract; it comes from slot Int1 when decoding a
        /// proto.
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

        private ValueModif m_modif;
        /// <summary>
        /// Readonly optional links, null unless flagged in the proto or passed to the code
        /// constructor.
        /// </summary>
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;

        private IList<GameEvent> m_triggeredEvents;

        public ValueModif Modif
        {
            get
            {
                return m_modif;
            }
            set
            {
                m_modif = value;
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
      get { return GameEventData.Types.EventType.RESISTANCE; }
    }

    public ResistanceEvent(GameEventData proto)
    {
      if (!proto.HasInt1) throw new ArgumentException("concernedFightObject should be set");
      m_concernedFightObject = proto.Int1;
      // The slot is only checked for presence, then converted by ValueModif.From, so Modif exposes
      // the ValueModif type rather than the proto message.
      if (!proto.HasValueModification1) throw new ArgumentException("modif should be set");
      m_modif = ValueModif.From(proto.ValueModification1);

      if (proto.HasRelatedTradingCardId) {
        m_relatedTradingCard = proto.RelatedTradingCardId;
      }

      if (proto.HasRelatedCardInstance) {
        m_relatedCardInstance = proto.RelatedCardInstance;
      }

      if (proto.HasTriggerer) {
        m_triggerer = proto.Triggerer;
      }

      // ToList decodes the nested events now, giving an empty list when the proto has none.
      m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
    }

    /// <summary>
    /// No validation is made on the arguments. Triggerer stays null, and TriggeredEvents is null
    /// unless a list is passed.
    /// </summary>
    public ResistanceEvent(
      int concernedFightObject,
      ValueModif modif,
      IList<GameEvent> triggeredEvents = null,
      int? relatedCardInstance = null,
      int? relatedTradingCard = null
      
      )
    {
      this.m_concernedFightObject = concernedFightObject;
      this.m_modif = modif;
      m_triggeredEvents = triggeredEvents;
      m_relatedCardInstance = relatedCardInstance;
      m_relatedTradingCard = relatedTradingCard;
    }
//} PROTOGEN_CUSTOM    

    }
}
