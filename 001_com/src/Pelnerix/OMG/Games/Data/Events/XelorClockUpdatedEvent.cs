/*
 * Models a XELOR_CLOCK_UPDATED game event that carries the clock's previous and new period as
 * ints. Unlike the other events here, it implements only GameEvent, with no fight-object or
 * root-id interface. Built from a GameEventData message, it reads the from period from Int1 and
 * the to period from Int2, throwing ArgumentException when either is unset. It maps absent
 * optional ids to null and rebuilds nested triggered events through GameEventFactory.FromProto.
 */
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;
using Google.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelnerix.OMG.Games.Data.Events
{
	public class XelorClockUpdatedEvent : GameEvent
	{
		private int m_fromPeriod;
		/// <summary>
		/// Neither constructor relates this value to FromPeriod, so any pair of values is accepted,
		/// including equal ones.
		/// </summary>
		private int m_toPeriod;
		private readonly int? m_relatedCardInstance;
		private readonly int? m_relatedTradingCard;
		private readonly int? m_triggerer;
		private IList<GameEvent> m_triggeredEvents;
		
		public int FromPeriod
		{
			get
			{
				return this.m_fromPeriod;
			}
			set
			{
				this.m_fromPeriod = value;
			}
		}

		public int ToPeriod
		{
			get
			{
				return this.m_toPeriod;
			}
			set
			{
				this.m_toPeriod = value;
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
		        return GameEventData.Types.EventType.XELOR_CLOCK_UPDATED;
		    }
		}

		public XelorClockUpdatedEvent(GameEventData proto)
		{
			if(!proto.HasInt1)
				throw new ArgumentException("fromPeriod should be set");
			
			this.m_fromPeriod = proto.Int1;
								
			if(!proto.HasInt2)
				throw new ArgumentException("toPeriod should be set");
			
			this.m_toPeriod = proto.Int2;
								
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

			// Select converts the nested messages in order, so TriggeredEvents keeps the proto's
			// sequence.
			this.m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
		}
		
		/// <summary>
		/// An omitted triggeredEvents leaves the list null, and Triggerer stays null because it has
		/// no parameter.
		/// </summary>
		public XelorClockUpdatedEvent(int fromPeriod, int toPeriod, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
		{
			this.m_fromPeriod = fromPeriod;
			this.m_toPeriod = toPeriod;
			this.m_triggeredEvents = triggeredEvents;
			this.m_relatedCardInstance = relatedCardInstance;
			this.m_relatedTradingCard = relatedTradingCard;
		}
	}
}
