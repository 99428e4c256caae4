/*
 * Describes an AOE activation in the game event stream, built either from a wire GameEventData
 * message or straight from values. The message constructor maps generic slots onto named fields:
 * Int1 to the concerned fight object, Uint1 to the trading card id, Bool1 to the ally flag. These
 * three are required, and a missing one throws ArgumentException; the related card, related
 * instance and triggerer become null when absent. Nested triggered events are decoded recursively
 * through GameEventFactory.FromProto, so one message carries the whole chain of follow-up events.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Pelnerix.OMG.Games.Data;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    /// Implementing WithConcernedFightObject lets code that works on that interface read
    /// ConcernedFightObject without knowing this concrete type.
    /// </summary>
    public class AOEActivatedEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;
        public int ConcernedFightObject { get { return m_concernedFightObject; } set { m_concernedFightObject = value; } }

        private uint m_tradingCardId;
        public uint TradingCardId { get { return m_tradingCardId; } set { m_tradingCardId = value; } }

        private bool m_activatedByAlly;
        public bool ActivatedByAlly { get { return m_activatedByAlly; } set { m_activatedByAlly = value; } }

        /// <summary>
        /// The related and triggerer values are readonly and nullable: only a constructor can set
        /// them, and null means the source carried no value.
        /// </summary>
        private readonly int? m_relatedCardInstance;
        public int? RelatedCardInstance { get { return m_relatedCardInstance; } }

        private readonly int? m_relatedTradingCard;
        public int? RelatedTradingCard { get { return m_relatedTradingCard; } }

        private readonly int? m_triggerer;
        public int? Triggerer { get { return m_triggerer; } }

        private IList<GameEvent> m_triggeredEvents;
        public IList<GameEvent> TriggeredEvents { get { return m_triggeredEvents; } set { m_triggeredEvents = value; } }
        /// <summary>
        /// Fixed tag for this class; it does not depend on the message the instance was built from.
        /// </summary>
        public Pelnerix.OMG.Games.Events.GameEventData.Types.EventType EventType { get { return Pelnerix.OMG.Games.Events.GameEventData.Types.EventType.A_O_E_ACTIVATED; } }

        public  AOEActivatedEvent(Pelnerix.OMG.Games.Events.GameEventData proto)
        {
            // Required slots are checked before reading, so an unset slot is never taken as zero
            // or false.
            if (!proto.HasInt1)
            {
                throw new ArgumentException("concernedFightObject should be set");
            }
            m_concernedFightObject = proto.Int1;

            if (!proto.HasUint1)
            {
                throw new ArgumentException("tradingCardId should be set");
            }
            m_tradingCardId = proto.Uint1;

            if (!proto.HasBool1)
            {
                throw new ArgumentException("activatedByAlly should be set");
            }
            m_activatedByAlly = proto.Bool1;

            if (proto.HasRelatedTradingCardId)
            {
                m_relatedTradingCard = proto.RelatedTradingCardId;
            }
            else
            {
                m_relatedTradingCard = null;
            }

            if (proto.HasRelatedCardInstance)
            {
                m_relatedCardInstance = proto.RelatedCardInstance;
            }
            else
            {
                m_relatedCardInstance = null;
            }

            if (proto.HasTriggerer)
            {
                m_triggerer = proto.Triggerer;
            }
            else
            {
                m_triggerer = null;
            }

            // An empty list in the message gives an empty list here, never null.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// Leaving triggeredEvents out keeps TriggeredEvents null, unlike the message path.
        /// </summary>
        public  AOEActivatedEvent(int concernedFightObject, uint tradingCardId, bool activatedByAlly, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_tradingCardId = tradingCardId;
            m_activatedByAlly = activatedByAlly;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    }
}
