/*
 * Represents a game event of type ADD_SUMMONING_SICKNESS, built either from a GameEventData
 * message or directly from values. The message constructor requires Int1, which becomes the
 * concerned fight object. It copies the related trading card, related card instance and triggerer
 * only when their Has flags are set, so each is otherwise null. Every nested triggered event is
 * converted through GameEventFactory.FromProto.
 */
using static Pelnerix.OMG.Games.Events;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Pelnerix.OMG.Games.Data.Events
{
	public class AddSummoningSicknessEvent : GameEvent, WithConcernedFightObject
	{
		int m_concernedFightObject;
		readonly int? m_relatedCardInstance;
		readonly int? m_relatedTradingCard;
		readonly int? m_triggerer;
		IList<GameEvent> m_triggeredEvents;

		public int ConcernedFightObject { get => m_concernedFightObject; set => m_concernedFightObject = value; }
		public int? RelatedCardInstance => m_relatedCardInstance;
		public int? RelatedTradingCard => m_relatedTradingCard;
		public int? Triggerer => m_triggerer;
		public IList<GameEvent> TriggeredEvents { get => m_triggeredEvents; set => m_triggeredEvents = value; }
		public GameEventData.Types.EventType EventType => GameEventData.Types.EventType.ADD_SUMMONING_SICKNESS;

		public AddSummoningSicknessEvent(GameEventData proto)
		{
			if (!proto.HasInt1)
			{
				throw new ArgumentException("concernedFightObject should be set");
			}
			m_concernedFightObject = proto.Int1;

			if (proto.HasRelatedTradingCardId)
			{
				m_relatedTradingCard = proto.RelatedTradingCardId;
			}
			if (proto.HasRelatedCardInstance)
			{
				m_relatedCardInstance = proto.RelatedCardInstance;
			}
			if (proto.HasTriggerer)
			{
				m_triggerer = proto.Triggerer;
			}
			// Nested events are converted at construction time, so an exception from the factory
			// for any nested message propagates out of this constructor.
			m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
		}

		/// <summary>
		/// Triggerer cannot be given here and stays null, and triggeredEvents defaults to null
		/// rather than to the empty list the message path would produce.
		/// </summary>
		public AddSummoningSicknessEvent(int concernedFightObject, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
		{
			m_concernedFightObject = concernedFightObject;
			m_triggeredEvents = triggeredEvents;
			m_relatedCardInstance = relatedCardInstance;
			m_relatedTradingCard = relatedTradingCard;
		}
	}
}
