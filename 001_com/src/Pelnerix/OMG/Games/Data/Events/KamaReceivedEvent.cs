/*
 * Builds a kama-received game event, either from a GameEventData message or from plain values, and
 * always reports KAMA_RECEIVED as its type. Concerned fight object and amount are required and
 * stay mutable through setters. Related card instance, trading card and triggerer are nullable and
 * readonly, so only a constructor sets them. Child events nest recursively: each child message
 * becomes a GameEvent through GameEventFactory.FromProto.
 */
using static Pelnerix.OMG.Games.Events;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class KamaReceivedEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;
        private int m_amount;
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;

        private IList<GameEvent> m_triggeredEvents;

        public int ConcernedFightObject
        {
            get => m_concernedFightObject;
            set => m_concernedFightObject = value;
        }

        public int Amount
        {
            get => m_amount;
            set => m_amount = value;
        }

        public int? RelatedCardInstance { get => m_relatedCardInstance; }
        public int? RelatedTradingCard { get => m_relatedTradingCard; }
        public int? Triggerer { get => m_triggerer; }

        public IList<GameEvent> TriggeredEvents { get => m_triggeredEvents; set => m_triggeredEvents = value; }

        public GameEventData.Types.EventType EventType => GameEventData.Types.EventType.KAMA_RECEIVED;

        /// <summary>
        /// Int1 is checked before Int2, so a message missing both throws about
        /// concernedFightObject. Each optional id stays null when its Has flag is false.
        /// </summary>
        public KamaReceivedEvent(GameEventData proto)
        {
            if (!proto.HasInt1)
                throw new ArgumentException("concernedFightObject should be set");
            m_concernedFightObject = proto.Int1;

            if (!proto.HasInt2)
                throw new ArgumentException("amount should be set");
            m_amount = proto.Int2;

            if (proto.HasRelatedTradingCardId)
                m_relatedTradingCard = proto.RelatedTradingCardId;
            if (proto.HasRelatedCardInstance)
                m_relatedCardInstance = proto.RelatedCardInstance;
            if (proto.HasTriggerer)
                m_triggerer = proto.Triggerer;

            // Select plus ToList always yields a list, empty for a message with no children, so
            // this path never leaves TriggeredEvents null.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// triggeredEvents defaults to null here, so TriggeredEvents can be null, and the triggerer
        /// is never assigned, so Triggerer stays null.
        /// </summary>
        public KamaReceivedEvent(int concernedFightObject, int amount, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            this.m_concernedFightObject = concernedFightObject;
            this.m_amount = amount;
            this.m_triggeredEvents = triggeredEvents;
            this.m_relatedCardInstance = relatedCardInstance;
            this.m_relatedTradingCard = relatedTradingCard;
        }
    }
}
