/*
 * Represents one change to a fight object's AP reserve as a game event, built either from a
 * GameEventData protobuf message or directly from values. The protobuf constructor reads the
 * generic slots Int1 (fight object) and ValueModification1 (the change), rejects a message missing
 * either, copies the optional related-card and triggerer ids only when flagged, and rebuilds
 * nested child events through GameEventFactory.FromProto. The three nullable ids are readonly and
 * fixed once construction ends, while the other properties stay settable.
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
    /// Modification of the AP reserve of a fight object.
    /// </summary>
    public class APReserveModifiedEvent : GameEvent
    {
        private int m_fightObject;
        /// <summary>
        /// Id of the fight object whose AP reserve is modified.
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

        private ValueModif m_value;
        /// <summary>
        /// Modification applied to the fight object AP reserve.
        /// </summary>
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

        /// <summary>
        /// Holds events caused by this one. The protobuf constructor always produces a list, empty
        /// when the message has none, while the value constructor stores what it is given, which is
        /// null with its default argument.
        /// </summary>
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
        public GameEventData.Types.EventType EventType { get { return GameEventData.Types.EventType.A_P_RESERVE_MODIFIED; } }

        public APReserveModifiedEvent(GameEventData proto)
        {
            // Required fields are checked in order, so a message lacking both Int1 and
            // ValueModification1 fails with the fightObject message and never reaches the value
            // check.
            if(!proto.HasInt1)
            {
                throw new ArgumentException("fightObject should be set");
            }
            m_fightObject = proto.Int1;
            if(!proto.HasValueModification1)
            {
                throw new ArgumentException("value should be set");
            }
            m_value = ValueModif.From(proto.ValueModification1);
            // Optional ids stay null when their Has flag is false, so readers can tell an absent
            // id from an id of 0.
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
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        public APReserveModifiedEvent(int fightObject, ValueModif value, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_fightObject = fightObject;
            m_value = value;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    }
}
