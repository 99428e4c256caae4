/*
 * Represents a PERSISTENT_FX game event carrying a concerned fight object, an Fx value, an Added
 * flag and an optional specific card to display. The message constructor maps Int1, Int2 and Int3
 * to the concerned fight object, Fx and specific card, and Bool1 and Bool2 to Added and
 * HasToDisplaySpecificCard. Each of these five must be present, or an ArgumentException is thrown.
 * Related trading card, card instance and triggerer stay null unless their Has flags are set.
 * Nested triggered events are converted through GameEventFactory.FromProto.
 */
using static Pelnerix.OMG.Games.Events;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelnerix.OMG.Games.Data.Events
{
	public class PersistentFxEvent : GameEvent, WithConcernedFightObject
	{
		int m_concernedFightObject;
		int m_fx;
		bool m_added;
		bool m_hasToDisplaySpecificCard;
		int m_specificCardToDisplay;
		readonly int? m_relatedCardInstance;
		readonly int? m_relatedTradingCard;
		readonly int? m_triggerer;
		IList<GameEvent> m_triggeredEvents;

		public int ConcernedFightObject { get => m_concernedFightObject; set => m_concernedFightObject = value; }
		public int Fx { get => m_fx; set => m_fx = value; }
		public bool Added { get => m_added; set => m_added = value; }
		public bool HasToDisplaySpecificCard { get => m_hasToDisplaySpecificCard; set => m_hasToDisplaySpecificCard = value; }
		public int SpecificCardToDisplay { get => m_specificCardToDisplay; set => m_specificCardToDisplay = value; }
		public int? RelatedCardInstance => m_relatedCardInstance;
		public int? RelatedTradingCard => m_relatedTradingCard;
		public int? Triggerer => m_triggerer;
		public IList<GameEvent> TriggeredEvents { get => m_triggeredEvents; set => m_triggeredEvents = value; }
		public GameEventData.Types.EventType EventType => GameEventData.Types.EventType.PERSISTENT_FX;

		public PersistentFxEvent(GameEventData proto)
		{
			// The checks run in field order, so when several fields are missing only the first is
			// reported; missing Int1 and Int2 together gives the concernedFightObject message.
			if (!proto.HasInt1)
			{
				throw new ArgumentException("concernedFightObject should be set");
			}
			m_concernedFightObject = proto.Int1;
			if (!proto.HasInt2)
			{
				throw new ArgumentException("fx should be set");
			}
			m_fx = proto.Int2;
			// Int3 is required even when Bool2 is false, so a message that displays no specific
			// card must still carry a value here.
			if (!proto.HasInt3)
			{
				throw new ArgumentException("specificCardToDisplay should be set");
			}
			m_specificCardToDisplay = proto.Int3;
			if (!proto.HasBool1)
			{
				throw new ArgumentException("added should be set");
			}
			m_added = proto.Bool1;
			if (!proto.HasBool2)
			{
				throw new ArgumentException("hasToDisplaySpecificCard should be set");
			}
			m_hasToDisplaySpecificCard = proto.Bool2;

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
			m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
		}



		/// <summary>
		/// Triggerer cannot be set through this constructor and stays null, and triggeredEvents
		/// defaults to null rather than to an empty list.
		/// </summary>
		public PersistentFxEvent(int concernedFightObject, int fx, bool added, bool hasToDisplaySpecificCard, int specificCardToDisplay, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
		{
			m_concernedFightObject = concernedFightObject;
			m_fx = fx;
			m_added = added;
			m_hasToDisplaySpecificCard = hasToDisplaySpecificCard;
			m_specificCardToDisplay = specificCardToDisplay;
			m_triggeredEvents = triggeredEvents;
			m_relatedCardInstance = relatedCardInstance;
			m_relatedTradingCard = relatedTradingCard;
		}
	}
}
