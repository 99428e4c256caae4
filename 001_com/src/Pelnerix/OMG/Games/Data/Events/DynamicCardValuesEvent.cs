/*
 * Carries the current cost, life, attack and movement values of one card instance as a game event.
 * The message constructor reads five required slots in a fixed order: Int1 is the instance id,
 * Int2 the AP cost, Int3 life, Int4 attack and Int5 movement. A missing slot throws. The optional
 * related-card and triggerer ids are copied only when present, and nested messages become child
 * events through GameEventFactory.FromProto. The value constructor takes the same five numbers as
 * parameters.
 */
using Pelnerix.OMG.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using System.Linq;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class DynamicCardValuesEvent : GameEvent
    {
        private int m_cardInstanceId;
        private int m_costAP;
        private int m_life;
        private int m_attack;
        private int m_movementPoint;
        /// <summary>
        /// Readonly optional ids: assigned only in a constructor and null when absent.
        /// </summary>
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

        public int CardInstanceId 
        {
            get
            {
                return m_cardInstanceId;
            }
            set
            {
                m_cardInstanceId = value;
            }
        }
        public int CostAP 
        {
            get
            {
                return m_costAP;
            }
            set
            {
                m_costAP = value;
            }
        }
        public int Life 
        {
            get
            {
                return m_life;
            }
            set
            {
                m_life = value;
            }
        }
        public int Attack 
        {
            get
            {
                return m_attack;
            }
            set
            {
                m_attack = value;
            }
        }
        public int MovementPoint 
        {
            get
            {
                return m_movementPoint;
            }
            set
            {
                m_movementPoint = value;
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
        /// Because the checks run in slot order, a message with Int1 to Int3 and Int5 but no Int4
        /// throws "attack should be set", and Int5 is never examined. None of the values is
        /// range-checked, so zero or negative numbers pass through unchanged. The ToList call
        /// converts all child events before the constructor returns.
        /// </summary>
        public DynamicCardValuesEvent(GameEventData proto)
        {
            if (!proto.HasInt1) throw new ArgumentException("cardInstanceId should be set");
            this.m_cardInstanceId = proto.Int1;
            if (!proto.HasInt2) throw new ArgumentException("costAP should be set");
            this.m_costAP = proto.Int2;
            if (!proto.HasInt3) throw new ArgumentException("life should be set");
            this.m_life = proto.Int3;
            if (!proto.HasInt4) throw new ArgumentException("attack should be set");
            this.m_attack = proto.Int4;
            if (!proto.HasInt5) throw new ArgumentException("movementPoint should be set");
            this.m_movementPoint = proto.Int5;
            if (proto.HasRelatedTradingCardId) m_relatedTradingCard = proto.RelatedTradingCardId;
            if (proto.HasRelatedCardInstance) m_relatedCardInstance = proto.RelatedCardInstance;
            if (proto.HasTriggerer) m_triggerer = proto.Triggerer;
            this.m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// The five ints are stored exactly as given. TriggeredEvents is null when no list is
        /// passed, and Triggerer is never set here.
        /// </summary>
        public DynamicCardValuesEvent(int cardInstanceId, int costAP, int life, int attack, int movementPoint, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            this.m_cardInstanceId = cardInstanceId;
            this.m_costAP = costAP;
            this.m_life = life;
            this.m_attack = attack;
            this.m_movementPoint = movementPoint;
            this.m_triggeredEvents = triggeredEvents;
            this.m_relatedCardInstance = relatedCardInstance;
            this.m_relatedTradingCard = relatedTradingCard;
        }
        public GameEventData.Types.EventType EventType
        {
            get
            {
                return GameEventData.Types.EventType.DYNAMIC_CARD_VALUES;
            }
        }
    }
}
