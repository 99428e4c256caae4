/*
 * Records an expansion of a player's spawn area by a value modification, built from a wire
 * GameEventData message or directly from values. The message constructor requires Int1 (the
 * concerned player) and ValueModification1, which ValueModif.From converts, and throws
 * ArgumentException when either is missing. Related trading card, related card instance and
 * triggerer are optional and null when absent. Nested triggered events are decoded recursively
 * through GameEventFactory.FromProto.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Pelnerix.OMG.Core;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    /// Unlike the fight-object events, this class does not implement WithConcernedFightObject: its
    /// Int1 slot identifies a player, not a fight object.
    /// </summary>
    public class SpawnAreaExpandedEvent : GameEvent
    {
        private int m_concernedPlayer;
        public int ConcernedPlayer { get { return m_concernedPlayer; } set { m_concernedPlayer = value; } }

        /// <summary>
        /// Modif holds the converted ValueModif, not the raw message value.
        /// </summary>
        private ValueModif m_modif;
        public ValueModif Modif { get { return m_modif; } set { m_modif = value; } }

        private readonly int? m_relatedCardInstance;
        public int? RelatedCardInstance { get { return m_relatedCardInstance; } }

        private readonly int? m_relatedTradingCard;
        public int? RelatedTradingCard { get { return m_relatedTradingCard; } }

        private readonly int? m_triggerer;
        public int? Triggerer { get { return m_triggerer; } }

        private IList<GameEvent> m_triggeredEvents;
        public IList<GameEvent> TriggeredEvents { get { return m_triggeredEvents; } set { m_triggeredEvents = value; } }
        public Pelnerix.OMG.Games.Events.GameEventData.Types.EventType EventType { get { return Pelnerix.OMG.Games.Events.GameEventData.Types.EventType.SPAWN_AREA_EXPANDED; } }

        public  SpawnAreaExpandedEvent(Pelnerix.OMG.Games.Events.GameEventData proto)
        {
            if (!proto.HasInt1)
            {
                throw new ArgumentException("concernedPlayer should be set");
            }
            m_concernedPlayer = proto.Int1;

            // The modification is required; without it the event would carry no amount of
            // expansion.
            if (!proto.HasValueModification1)
            {
                throw new ArgumentException("modif should be set");
            }
            m_modif = ValueModif.From(proto.ValueModification1);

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

            // An empty nested list gives an empty list, never null.
            m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
        }

        /// <summary>
        /// Here triggeredEvents stays null if the caller omits it.
        /// </summary>
        public  SpawnAreaExpandedEvent(int concernedPlayer, ValueModif modif, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_concernedPlayer = concernedPlayer;
            m_modif = modif;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
    }
}
