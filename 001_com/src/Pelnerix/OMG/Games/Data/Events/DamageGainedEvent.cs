/*
 * Records a fight object gaining damage by a ValueModif amount, as a DAMAGE_GAINED event. It can
 * be rebuilt from a GameEventData message or built from values. Only the target and the value are
 * required; the related card ids, the triggerer and the nested events are optional.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using System.Linq;
using static Pelnerix.OMG.Games.Events;
using static Pelnerix.OMG.Games.Events;
using Pelnerix.OMG.Core;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class DamageGainedEvent : GameEvent, WithConcernedFightObject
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
        /// Held as a ValueModif; the proto path builds it with ValueModif.From from
        /// ValueModification1.
        /// </summary>
        private ValueModif m_value;
        public ValueModif Value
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
        /// Readonly; only the proto constructor assigns it, from the message's Triggerer field.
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
              return GameEventData.Types.EventType.DAMAGE_GAINED;
          }
        }

        /// <summary>
        /// Int1 must hold the target and ValueModification1 the amount, and they are checked in
        /// that order. A message lacking Int1 throws "concernedFightObject should be set" before
        /// the value is examined.
        /// </summary>
        public DamageGainedEvent(GameEventData proto)
        {
            if(!proto.HasInt1)
                throw new ArgumentException("concernedFightObject should be set");
            m_concernedFightObject = proto.Int1;
            if(!proto.HasValueModification1)
                throw new ArgumentException("value should be set");
            m_value = ValueModif.From(proto.ValueModification1);
            // Has flags keep unset optional fields as null.
            if(proto.HasRelatedTradingCardId) m_relatedTradingCard = proto.RelatedTradingCardId;
            else m_relatedTradingCard = null;
            if(proto.HasRelatedCardInstance) m_relatedCardInstance = proto.RelatedCardInstance;
            else m_relatedCardInstance = null;
            if(proto.HasTriggerer) m_triggerer = proto.Triggerer;
            else m_triggerer = null;
            // Child events are converted from the nested messages into a fresh list, which is
            // empty rather than null when none are present.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// Stores the value without checking it. triggeredEvents defaults to null, and Triggerer
        /// stays null because no parameter sets it.
        /// </summary>
        public DamageGainedEvent(
                    int concernedFightObject,
                    ValueModif value,
                    IList<GameEvent> triggeredEvents = null,
                    int? relatedCardInstance = null,
                    int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_value = value;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    } // class DamageGainedEvent

} // namespace Pelnerix.OMG.Games.Data.Events
