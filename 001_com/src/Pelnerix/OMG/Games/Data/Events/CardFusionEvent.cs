/*
 * Represents a card fusion as a game event tied to one player. The message constructor requires
 * only Int1, which becomes the concerned player. It fills the optional related-card and triggerer
 * ids when the message has them and builds child events from the nested messages through
 * GameEventFactory.FromProto. The value constructor takes the player directly.
 */
using Pelnerix.OMG.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using System.Linq;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class CardFusionEvent : GameEvent
    {
        private int m_concernedPlayer;
        /// <summary>
        /// Readonly and nullable: these are set only in a constructor and are null when not
        /// supplied.
        /// </summary>
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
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
        /// A message without Int1 throws ArgumentException before anything else is read. Child
        /// events are converted eagerly, so the list is complete and never null on this path.
        /// </summary>
        public CardFusionEvent(GameEventData proto)
        {
            if (!proto.HasInt1) throw new ArgumentException("concernedPlayer should be set");
            this.m_concernedPlayer = proto.Int1;
            if (proto.HasRelatedTradingCardId) m_relatedTradingCard = proto.RelatedTradingCardId;
            if (proto.HasRelatedCardInstance) m_relatedCardInstance = proto.RelatedCardInstance;
            if (proto.HasTriggerer) m_triggerer = proto.Triggerer;
            this.m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// Triggerer is not a parameter, so it remains null. TriggeredEvents is null unless a list
        /// is given.
        /// </summary>
        public CardFusionEvent(int concernedPlayer, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            this.m_concernedPlayer = concernedPlayer;
            this.m_triggeredEvents = triggeredEvents;
            this.m_relatedCardInstance = relatedCardInstance;
            this.m_relatedTradingCard = relatedTradingCard;
        }
        public GameEventData.Types.EventType EventType
        {
            get
            {
                return GameEventData.Types.EventType.CARD_FUSION;
            }
        }
    }
}
