/*
 * Describes one family being added to or removed from a summon fighter, as a game event holding
 * the fight object, the family id and an Added flag for the direction. It is built from a
 * GameEventData protobuf message, which must carry Int1, Int2 and Bool1, or from plain values.
 * Optional related-card and triggerer ids are copied only when flagged, and child events are
 * rebuilt through GameEventFactory.FromProto.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    /// Modification of a summon fighter families
    /// </summary>
    public class SummonFamiliesModifiedEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;
        /// <summary>
        /// Id of the summon fighter whose families are modified
        /// </summary>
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

        private int m_familyId;
        /// <summary>
        /// Id of the family added / removed
        /// </summary>
        public int FamilyId
        {
            get
            {
                return m_familyId;
            }

            set
            {
                m_familyId = value;
            }
        }

        /// <summary>
        /// True for an addition, false for a removal; with a single FamilyId per event, changing
        /// several families takes one event per family.
        /// </summary>
        private bool m_added;
        /// <summary>
        /// Determine if the family is added or removed
        /// </summary>
        public bool Added
        {
            get
            {
                return m_added;
            }

            set
            {
                m_added = value;
            }
        }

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
        public GameEventData.Types.EventType EventType { get { return GameEventData.Types.EventType.SUMMON_FAMILIES_MODIFIED; } }

        public SummonFamiliesModifiedEvent(GameEventData proto)
        {
            // Checks run in slot order Int1, Int2, Bool1; the first absent one decides which
            // ArgumentException message is raised.
            if(!proto.HasInt1)
            {
                throw new ArgumentException("concernedFightObject should be set");
            }
            m_concernedFightObject = proto.Int1;
            if(!proto.HasInt2)
            {
                throw new ArgumentException("familyId should be set");
            }
            m_familyId = proto.Int2;
            // Bool1 needs its own Has check because an unset protobuf bool reads as false; without
            // it a message missing the field would silently turn into a removal.
            if(!proto.HasBool1)
            {
                throw new ArgumentException("added should be set");
            }
            m_added = proto.Bool1;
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
            // Example: a message with two nested events gives a two-item list, each converted by
            // GameEventFactory.FromProto; a message with none gives an empty list, not null.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// Unlike the protobuf path, triggeredEvents is stored as passed, so with the default
        /// argument TriggeredEvents is null.
        /// </summary>
        public SummonFamiliesModifiedEvent(int concernedFightObject, int familyId, bool added, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_familyId = familyId;
            m_added = added;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    }
}
