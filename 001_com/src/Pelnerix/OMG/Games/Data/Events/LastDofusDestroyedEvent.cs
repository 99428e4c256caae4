/*
 * Signals, as a game event tagged LAST_DOFUS_DESTROYED, that the last Dofus was destroyed, and
 * carries no values of its own. It holds only the common event data: optional readonly links to a
 * related card instance, trading card and triggerer, plus follow-on events. The proto constructor
 * requires no slot, so any proto of this kind is accepted. It copies whichever links are flagged
 * and decodes nested events recursively through GameEventFactory.FromProto. The code constructor
 * makes every argument optional.
 */
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /*PROTOGEN_FIELDNAME:eventType*//*Warning : Handmade generated part bellow { ... } end of handmade part !*/
    public class LastDofusDestroyedEvent : GameEvent
    /*PROTOGEN_FIELDNAME:eventType*/ {
      
//{ PROTOGEN_CUSTOM    

        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;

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
      get { return GameEventData.Types.EventType.LAST_DOFUS_DESTROYED; }
    }

    public LastDofusDestroyedEvent(GameEventData proto)
    {
      if (proto.HasRelatedTradingCardId) {
        m_relatedTradingCard = proto.RelatedTradingCardId;
      }

      if (proto.HasRelatedCardInstance) {
        m_relatedCardInstance = proto.RelatedCardInstance;
      }

      if (proto.HasTriggerer) {
        m_triggerer = proto.Triggerer;
      }

      // ToList forces each nested proto through GameEventFactory.FromProto now, and an empty
      // repeated field yields an empty list rather than null.
      m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
    }

    /// <summary>
    /// Called with no arguments, this gives null TriggeredEvents and three null links. Triggerer
    /// cannot be supplied this way.
    /// </summary>
    public LastDofusDestroyedEvent(
      
      IList<GameEvent> triggeredEvents = null,
      int? relatedCardInstance = null,
      int? relatedTradingCard = null
      
      )
    {
      m_triggeredEvents = triggeredEvents;
      m_relatedCardInstance = relatedCardInstance;
      m_relatedTradingCard = relatedTradingCard;
    }
//} PROTOGEN_CUSTOM    

    }
}
