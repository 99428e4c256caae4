/*
 * Represents one dice throw as a game event, tagged DICE_THROW, that can be built in two ways:
 * from a GameEventData message or directly from values in code. The proto path reads the four
 * required values from the generic slots Int1, Int2, Int3 and Bool1 and throws if any slot is
 * absent. It also copies the optional links to a related trading card, card instance and
 * triggerer, and decodes nested follow-on events recursively through GameEventFactory.FromProto.
 * The links are readonly, while the throw data and the follow-on list stay settable afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /*PROTOGEN_FIELDNAME:eventType*//*Warning : Handmade generated part bellow { ... } end of handmade part !*/
    public class DiceThrowEvent : GameEvent, WithConcernedFightObject
    /*PROTOGEN_FIELDNAME:eventType*/ {
        /// <summary>
        /// Backs the WithConcernedFightObject contract; the proto constructor fills it from slot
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

        /*PROTOGEN_FIELDNAME:value*/
//{ PROTOGEN_CUSTOM        
        private int m_value;
//} PROTOGEN_CUSTOM
        /*PROTOGEN_FIELDNAME:value*/

        /*PROTOGEN_FIELDNAME:throwType*/
//{ PROTOGEN_CUSTOM        
        private int m_throwType;
//} PROTOGEN_CUSTOM
        /*PROTOGEN_FIELDNAME:throwType*/

        /*PROTOGEN_FIELDNAME:triggeredByProperty*/
//{ PROTOGEN_CUSTOM        
        private bool m_triggeredByProperty;
//} PROTOGEN_CUSTOM
        /*PROTOGEN_FIELDNAME:triggeredByProperty*/
      
//{ PROTOGEN_CUSTOM    

        private readonly int? m_relatedCardInstance;
        /// <summary>
        /// These nullable links stay null unless the proto sets the matching Has flag or a value is
        /// passed in, so an absent link is told apart from id 0; being readonly, they are fixed
        /// once construction ends.
        /// </summary>
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;

        /// <summary>
        /// The proto constructor always stores a list here, which is empty when the proto has no
        /// nested events. The code constructor stores null when no list is passed, so readers must
        /// handle both.
        /// </summary>
        private IList<GameEvent> m_triggeredEvents;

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

        public int ThrowType
        {
            get
            {
                return m_throwType;
            }
            set
            {
                m_throwType = value;
            }
        }

        public bool TriggeredByProperty
        {
            get
            {
                return m_triggeredByProperty;
            }
            set
            {
                m_triggeredByProperty = value;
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
      // Fixed tag returned whatever the instance holds. The proto constructor reads slots without
      // looking at the proto's own type, so it relies on receiving a DICE_THROW proto.
      get { return GameEventData.Types.EventType.DICE_THROW; }
    }

    /// <summary>
    /// Checks run in field order and throw ArgumentException at the first missing slot. For
    /// example, a proto with Int1 and Int2 but no Int3 fails with "throwType should be set", and
    /// the Bool1 check is never reached.
    /// </summary>
    public DiceThrowEvent(GameEventData proto)
    {
      if (!proto.HasInt1) throw new ArgumentException("concernedFightObject should be set");
      m_concernedFightObject = proto.Int1;
      if (!proto.HasInt2) throw new ArgumentException("value should be set");
      m_value = proto.Int2;
      if (!proto.HasInt3) throw new ArgumentException("throwType should be set");
      m_throwType = proto.Int3;
      if (!proto.HasBool1) throw new ArgumentException("triggeredByProperty should be set");
      m_triggeredByProperty = proto.Bool1;

      if (proto.HasRelatedTradingCardId) {
        m_relatedTradingCard = proto.RelatedTradingCardId;
      }

      if (proto.HasRelatedCardInstance) {
        m_relatedCardInstance = proto.RelatedCardInstance;
      }

      if (proto.HasTriggerer) {
        m_triggerer = proto.Triggerer;
      }

      // ToList runs the lazy Select at once, so every nested proto is decoded here. A nested event
      // that fails its own checks therefore throws out of this constructor instead of failing
      // later when the list is read.
      m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
    }

    /// <summary>
    /// No checks are made on the values. Triggerer has no parameter, so events built this way
    /// report it as null.
    /// </summary>
    public DiceThrowEvent(
      int concernedFightObject,
      int value,
      int throwType,
      bool triggeredByProperty,
      IList<GameEvent> triggeredEvents = null,
      int? relatedCardInstance = null,
      int? relatedTradingCard = null
      
      )
    {
      this.m_concernedFightObject = concernedFightObject;
      this.m_value = value;
      this.m_throwType = throwType;
      this.m_triggeredByProperty = triggeredByProperty;
      m_triggeredEvents = triggeredEvents;
      m_relatedCardInstance = relatedCardInstance;
      m_relatedTradingCard = relatedTradingCard;
    }
//} PROTOGEN_CUSTOM    

    }
}
