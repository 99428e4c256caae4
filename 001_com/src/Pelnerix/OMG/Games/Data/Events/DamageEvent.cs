/*
 * Records damage dealt to a fight object: the damager, the life and armor amounts as ValueModif
 * values, and a silent flag. It is rebuilt from a GameEventData message's generic slots, where all
 * five of these values are required, or built from values. Nested events become child events
 * through GameEventFactory.FromProto. EventType is fixed at DAMAGE.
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
    /// <summary>
    /// Implements WithConcernedFightObject rather than WithConcernedFighter, so the target is
    /// referenced as a fight object.
    /// </summary>
    public class DamageEvent : GameEvent, WithConcernedFightObject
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
        /// Kept separate from ArmorLoss; each is a ValueModif read from its own message slot.
        /// </summary>
        private ValueModif m_lifeLoss;
        public ValueModif LifeLoss
        {
            get
            {
                return m_lifeLoss;
            }
            set 
            {
                m_lifeLoss = value;
            }
        }

        private ValueModif m_armorLoss;
        public ValueModif ArmorLoss
        {
            get
            {
                return m_armorLoss;
            }
            set 
            {
                m_armorLoss = value;
            }
        }

        private int m_damager;
        public int Damager
        {
            get
            {
                return m_damager;
            }
            set 
            {
                m_damager = value;
            }
        }

        /// <summary>
        /// Read from Bool1 and required, so a message must carry the flag explicitly, even when it
        /// is false, for the check to pass.
        /// </summary>
        private bool m_silent;
        public bool Silent
        {
            get
            {
                return m_silent;
            }
            set 
            {
                m_silent = value;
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
              return GameEventData.Types.EventType.DAMAGE;
          }
        }

        /// <summary>
        /// Checks run in the order Int1 target, Int2 damager, ValueModification1 life,
        /// ValueModification2 armor, Bool1 silent, and the first missing one throws
        /// ArgumentException. The value constructor takes life and armor before the damager, which
        /// is a different order from these slots.
        /// </summary>
        public DamageEvent(GameEventData proto)
        {
            if(!proto.HasInt1)
                throw new ArgumentException("concernedFightObject should be set");
            m_concernedFightObject = proto.Int1;
            if(!proto.HasInt2)
                throw new ArgumentException("damager should be set");
            m_damager = proto.Int2;
            if(!proto.HasValueModification1)
                throw new ArgumentException("lifeLoss should be set");
            // Converted through ValueModif.From instead of being kept as the message's own type.
            m_lifeLoss = ValueModif.From(proto.ValueModification1);
            if(!proto.HasValueModification2)
                throw new ArgumentException("armorLoss should be set");
            m_armorLoss = ValueModif.From(proto.ValueModification2);
            if(!proto.HasBool1)
                throw new ArgumentException("silent should be set");
            m_silent = proto.Bool1;
            // Optional fields fall back to null when their Has flag is false.
            if(proto.HasRelatedTradingCardId) m_relatedTradingCard = proto.RelatedTradingCardId;
            else m_relatedTradingCard = null;
            if(proto.HasRelatedCardInstance) m_relatedCardInstance = proto.RelatedCardInstance;
            else m_relatedCardInstance = null;
            if(proto.HasTriggerer) m_triggerer = proto.Triggerer;
            else m_triggerer = null;
            // A new list of converted child events, empty when the message has no nested events.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// Builds from values without checks. lifeLoss and armorLoss are stored as given,
        /// triggeredEvents defaults to null and Triggerer is never assigned here.
        /// </summary>
        public DamageEvent(
                    int concernedFightObject,
                    ValueModif lifeLoss,
                    ValueModif armorLoss,
                    int damager,
                    bool silent,
                    IList<GameEvent> triggeredEvents = null,
                    int? relatedCardInstance = null,
                    int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_lifeLoss = lifeLoss;
            m_armorLoss = armorLoss;
            m_damager = damager;
            m_silent = silent;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    } // class DamageEvent

} // namespace Pelnerix.OMG.Games.Data.Events
