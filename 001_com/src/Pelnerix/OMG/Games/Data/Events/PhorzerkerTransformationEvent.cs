/*
 * Records a transformation of a fight object as a game event, together with the value named
 * Phorrer. The message constructor requires Int1 (the concerned fight object) and Int2 (Phorrer)
 * and throws if either is missing. It copies the optional related-card and triggerer ids only when
 * the message carries them and converts nested messages into child events through
 * GameEventFactory.FromProto. The class exposes its fight object through WithConcernedFightObject.
 */
using Pelnerix.OMG.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using System.Linq;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class PhorzerkerTransformationEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;
        private int m_phorrer;
        /// <summary>
        /// Readonly optional ids: only a constructor can assign them, and null means absent.
        /// </summary>
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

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
        public int Phorrer 
        {
            get
            {
                return m_phorrer;
            }
            set
            {
                m_phorrer = value;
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

        /// <summary>
        /// Int1 is checked first, so a message missing both slots throws "concernedFightObject
        /// should be set". Child events are converted eagerly into a list that is never null on
        /// this path.
        /// </summary>
        public PhorzerkerTransformationEvent(GameEventData proto)
        {
            if (!proto.HasInt1) throw new ArgumentException("concernedFightObject should be set");
            this.m_concernedFightObject = proto.Int1;
            if (!proto.HasInt2) throw new ArgumentException("phorrer should be set");
            this.m_phorrer = proto.Int2;
            if (proto.HasRelatedTradingCardId) m_relatedTradingCard = proto.RelatedTradingCardId;
            if (proto.HasRelatedCardInstance) m_relatedCardInstance = proto.RelatedCardInstance;
            if (proto.HasTriggerer) m_triggerer = proto.Triggerer;
            this.m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// TriggeredEvents is null unless passed in, and Triggerer is not set by this constructor.
        /// </summary>
        public PhorzerkerTransformationEvent(int concernedFightObject, int phorrer, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            this.m_concernedFightObject = concernedFightObject;
            this.m_phorrer = phorrer;
            this.m_triggeredEvents = triggeredEvents;
            this.m_relatedCardInstance = relatedCardInstance;
            this.m_relatedTradingCard = relatedTradingCard;
        }
        public GameEventData.Types.EventType EventType
        {
            get
            {
                return GameEventData.Types.EventType.PHORZERKER_TRANSFORMATION;
            }
        }
    }
}
