/*
 * Records that a fighter's AP reserve was spent, as a game event carrying a root id, the concerned
 * fighter and the fight object whose reserve was used. It is built either from a GameEventData
 * protobuf message, whose Int1, Int2 and Int3 slots must all be present, or from plain values.
 * Optional related-card and triggerer ids are copied only when the message flags them, and child
 * events are rebuilt through GameEventFactory.FromProto.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;
using Google.ProtocolBuffers;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    /// Information the AP reserve of a SummonFighter has been used
    /// </summary>
    public class APReserveUsedEvent : GameEvent, WithConcernedFighter, WithRootId
    {
        private int m_rootId;
        /// <summary>
        /// Id of the root of the AP spending. This event is usually used to know that the client should play a specific card showing the spending
        /// </summary>
        public int RootId
        {
            get
            {
                return m_rootId;
            }

            set
            {
                m_rootId = value;
            }
        }

        private int m_concernedFighter;
        public int ConcernedFighter
        {
            get
            {
                return m_concernedFighter;
            }

            set
            {
                m_concernedFighter = value;
            }
        }

        private int m_fightObject;
        /// <summary>
        /// Id of the FighObject whose AP reserve is used.
        /// </summary>
        public int FightObject
        {
            get
            {
                return m_fightObject;
            }

            set
            {
                m_fightObject = value;
            }
        }

        /// <summary>
        /// The readonly nullable ids can be set only during construction; null means the source
        /// supplied no value.
        /// </summary>
        private readonly int? m_relatedCardInstance;
        public int? RelatedCardInstance
        {
            get { return m_relatedCardInstance; }
        }

        private readonly int? m_relatedTradingCard;
        public int? RelatedTradingCard
        {
            get { return m_relatedTradingCard; }
        }

        private readonly int? m_triggerer;
        public int? Triggerer
        {
            get { return m_triggerer; }
        }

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

        /// <summary>
        /// The Protobuf event type associated to that kind of event.
        /// </summary>
        public GameEventData.Types.EventType EventType { get { return GameEventData.Types.EventType.A_P_RESERVE_USED; } }

        public APReserveUsedEvent(GameEventData proto)
        {
            // Slots are positional: Int1 is the root id, Int2 the concerned fighter, Int3 the
            // fight object, so a writer that swaps slots yields an event with exchanged ids rather
            // than an error. For example Int1=4, Int2=9, Int3=12 gives RootId 4, ConcernedFighter
            // 9 and FightObject 12. The first absent slot decides which ArgumentException message
            // is raised.
            if(!proto.HasInt1)
            {
                throw new ArgumentException("rootId should be set");
            }
            m_rootId = proto.Int1;
            if(!proto.HasInt2)
            {
                throw new ArgumentException("concernedFighter should be set");
            }
            m_concernedFighter = proto.Int2;
            if(!proto.HasInt3)
            {
                throw new ArgumentException("fightObject should be set");
            }
            m_fightObject = proto.Int3;
            if(proto.HasRelatedTradingCardId)
            {
                m_relatedTradingCard = proto.RelatedTradingCardId;
            }
            if(proto.HasRelatedCardInstance)
            {
                m_relatedCardInstance = proto.RelatedCardInstance;
            }
            if(proto.HasTriggerer)
            {
                m_triggerer = proto.Triggerer;
            }
            // Each nested message is converted on its own by GameEventFactory.FromProto; this path
            // yields a list even when TriggeredEventsList is empty.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// Argument order matches the slot order Int1, Int2, Int3 of the protobuf path.
        /// triggeredEvents defaults to null here rather than to an empty list, so readers of
        /// TriggeredEvents must handle both.
        /// </summary>
        public APReserveUsedEvent(int rootId, int concernedFighter, int fightObject, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_rootId = rootId;
            m_concernedFighter = concernedFighter;
            m_fightObject = fightObject;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    }
}
