/*
 * Game event tagged PLAYER_CARD_COST_MODIFIED that carries a player number, an id, a value, two
 * flags and a filter string. The proto constructor maps these from the generic slots Int1, Int2,
 * Sint1, Bool1, Bool2 and String1 and rejects a proto missing any of them. It also copies the
 * optional related card instance, trading card and triggerer, and recursively decodes nested
 * follow-on events through GameEventFactory.FromProto. The code constructor takes the same values
 * directly without checks. The links are readonly, while the six payload fields and the event list
 * remain settable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /*PROTOGEN_FIELDNAME:eventType*//*Warning : Handmade generated part bellow { ... } end of handmade part !*/
    public class PlayerCardCostModifiedEvent : GameEvent
    /*PROTOGEN_FIELDNAME:eventType*/ {
        /*PROTOGEN_FIELDNAME:concernedPlayer*/
//{ PROTOGEN_CUSTOM        
        private int m_concernedPlayer;
//} PROTOGEN_CUSTOM
        /*PROTOGEN_FIELDNAME:concernedPlayer*/

        /*PROTOGEN_FIELDNAME:id*/
//{ PROTOGEN_CUSTOM        
        private int m_id;
//} PROTOGEN_CUSTOM
        /*PROTOGEN_FIELDNAME:id*/

        /*PROTOGEN_FIELDNAME:value*/
//{ PROTOGEN_CUSTOM        
        private int m_value;
//} PROTOGEN_CUSTOM
        /*PROTOGEN_FIELDNAME:value*/

        /*PROTOGEN_FIELDNAME:setInsteadOfUpdate*/
//{ PROTOGEN_CUSTOM        
        private bool m_setInsteadOfUpdate;
//} PROTOGEN_CUSTOM
        /*PROTOGEN_FIELDNAME:setInsteadOfUpdate*/

        /*PROTOGEN_FIELDNAME:immutableSet*/
//{ PROTOGEN_CUSTOM        
        private bool m_immutableSet;
//} PROTOGEN_CUSTOM
        /*PROTOGEN_FIELDNAME:immutableSet*/

        /*PROTOGEN_FIELDNAME:filter*/
//{ PROTOGEN_CUSTOM        
        private string m_filter;
//} PROTOGEN_CUSTOM
        /*PROTOGEN_FIELDNAME:filter*/
      
//{ PROTOGEN_CUSTOM    

        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;

        /// <summary>
        /// A list, possibly empty, when decoded from a proto; null when the code constructor is
        /// called without triggeredEvents.
        /// </summary>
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

        public int Id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        public int Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }

        /// <summary>
        /// This flag and ImmutableSet are stored as given; nothing in this class reads or combines
        /// them.
        /// </summary>
        public bool SetInsteadOfUpdate
        {
            get
            {
                return m_setInsteadOfUpdate;
            }
            set
            {
                m_setInsteadOfUpdate = value;
            }
        }

        public bool ImmutableSet
        {
            get
            {
                return m_immutableSet;
            }
            set
            {
                m_immutableSet = value;
            }
        }

        /// <summary>
        /// Required to be present in a proto, but the code constructor accepts any string, null
        /// included.
        /// </summary>
        public string Filter
        {
            get
            {
                return m_filter;
            }
            set
            {
                m_filter = value;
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
      get { return GameEventData.Types.EventType.PLAYER_CARD_COST_MODIFIED; }
    }

    /// <summary>
    /// All six slots are mandatory and are checked in field order, so only the first gap is
    /// reported. For example, a proto lacking both Bool2 and String1 fails with "immutableSet
    /// should be set".
    /// </summary>
    public PlayerCardCostModifiedEvent(GameEventData proto)
    {
      if (!proto.HasInt1) throw new ArgumentException("concernedPlayer should be set");
      m_concernedPlayer = proto.Int1;
      if (!proto.HasInt2) throw new ArgumentException("id should be set");
      m_id = proto.Int2;
      // The value is read from the signed slot Sint1, not from an IntN slot like the player and
      // the id. A proto that carries it in Int3 instead fails this check.
      if (!proto.HasSint1) throw new ArgumentException("value should be set");
      m_value = proto.Sint1;
      if (!proto.HasBool1) throw new ArgumentException("setInsteadOfUpdate should be set");
      m_setInsteadOfUpdate = proto.Bool1;
      if (!proto.HasBool2) throw new ArgumentException("immutableSet should be set");
      m_immutableSet = proto.Bool2;
      if (!proto.HasString1) throw new ArgumentException("filter should be set");
      m_filter = proto.String1;

      // Optional links: a missing flag leaves the field null rather than 0.
      if (proto.HasRelatedTradingCardId) {
        m_relatedTradingCard = proto.RelatedTradingCardId;
      }

      if (proto.HasRelatedCardInstance) {
        m_relatedCardInstance = proto.RelatedCardInstance;
      }

      if (proto.HasTriggerer) {
        m_triggerer = proto.Triggerer;
      }

      // ToList decodes every nested proto immediately, so a malformed nested event throws here
      // instead of on first use of the list.
      m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
    }

    /// <summary>
    /// Assigns the values as given with no validation. Triggerer has no parameter and stays null,
    /// and triggeredEvents defaults to null rather than an empty list.
    /// </summary>
    public PlayerCardCostModifiedEvent(
      int concernedPlayer,
      int id,
      int value,
      bool setInsteadOfUpdate,
      bool immutableSet,
      string filter,
      IList<GameEvent> triggeredEvents = null,
      int? relatedCardInstance = null,
      int? relatedTradingCard = null
      
      )
    {
      this.m_concernedPlayer = concernedPlayer;
      this.m_id = id;
      this.m_value = value;
      this.m_setInsteadOfUpdate = setInsteadOfUpdate;
      this.m_immutableSet = immutableSet;
      this.m_filter = filter;
      m_triggeredEvents = triggeredEvents;
      m_relatedCardInstance = relatedCardInstance;
      m_relatedTradingCard = relatedTradingCard;
    }
//} PROTOGEN_CUSTOM    

    }
}
