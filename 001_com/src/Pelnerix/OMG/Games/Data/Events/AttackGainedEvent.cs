/*
 * Models an ATTACK_GAINED game event that ties a fight object to a ValueModif. When it is read
 * from a GameEventData message, Int1 must hold the fight object and ValueModification1 the
 * modification, which ValueModif.From converts. A missing required field throws ArgumentException
 * before any later field is read. The optional trading card, card instance and triggerer ids
 * become null when absent, and nested events are converted recursively through
 * GameEventFactory.FromProto. The second constructor builds the same event in code.
 */
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;
using Google.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelnerix.OMG.Games.Data.Events
{
	public class AttackGainedEvent : GameEvent, WithConcernedFightObject
	{
		private int m_concernedFightObject;
		/// <summary>
		/// Holds the converted ValueModif, not the raw proto sub-message.
		/// </summary>
		private ValueModif m_value;
		private readonly int? m_relatedCardInstance;
		private readonly int? m_relatedTradingCard;
		private readonly int? m_triggerer;
		private IList<GameEvent> m_triggeredEvents;
		
		/* Interface WithConcernedFightObject */
		public int ConcernedFightObject
		{
			get
			{
				return this.m_concernedFightObject;
			}
			set
			{
				this.m_concernedFightObject = value;
			}
		}

		public ValueModif Value
		{
			get
			{
				return this.m_value;
			}
			set
			{
				this.m_value = value;
			}
		}

		public int? RelatedCardInstance
		{
			get
			{
				return this.m_relatedCardInstance;
			}
		}

		public int? RelatedTradingCard
		{
			get
			{
				return this.m_relatedTradingCard;
			}
		}

		public int? Triggerer
		{
			get
			{
				return this.m_triggerer;
			}
		}
		
		public IList<GameEvent> TriggeredEvents
		{
			get
			{
				return this.m_triggeredEvents;
			}
			set
			{
				this.m_triggeredEvents = value;
			}
		}

		public GameEventData.Types.EventType EventType
		{
		    get
		    {
		        return GameEventData.Types.EventType.ATTACK_GAINED;
		    }
		}

		public AttackGainedEvent(GameEventData proto)
		{
			if(!proto.HasInt1)
				throw new ArgumentException("concernedFightObject should be set");
			
			this.m_concernedFightObject = proto.Int1;
								
			if(!proto.HasValueModification1)
				throw new ArgumentException("value should be set");
			
			// Runs only after the fight object check, so a message lacking Int1 never reaches this
			// conversion.
			this.m_value = ValueModif.From(proto.ValueModification1);
								
			if(proto.HasRelatedTradingCardId)
			    this.m_relatedTradingCard = proto.RelatedTradingCardId;
			else
				this.m_relatedTradingCard = null;

			if(proto.HasRelatedCardInstance)
			    this.m_relatedCardInstance = proto.RelatedCardInstance;
			else
				this.m_relatedCardInstance = null;

			if(proto.HasTriggerer)
			    this.m_triggerer = proto.Triggerer;
			else
				this.m_triggerer = null;

			this.m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
		}
		
		/// <summary>
		/// The triggerer has no parameter here and, being readonly, stays null. triggeredEvents
		/// stays null when omitted, whereas the proto path always yields a list.
		/// </summary>
		public AttackGainedEvent(int concernedFightObject, ValueModif value, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
		{
			this.m_concernedFightObject = concernedFightObject;
			this.m_value = value;
			this.m_triggeredEvents = triggeredEvents;
			this.m_relatedCardInstance = relatedCardInstance;
			this.m_relatedTradingCard = relatedTradingCard;
		}
	}
}
