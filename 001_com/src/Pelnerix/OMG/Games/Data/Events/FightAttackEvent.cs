/*
 * Models a FIGHT_ATTACK game event that pairs an attacker with a defender, exposed through the
 * WithAttackerDefender interface. The proto constructor takes the attacker from Int1 and the
 * defender from Int2 and throws ArgumentException if either slot is unset. It copies the optional
 * trading card, card instance and triggerer ids as nullable values and turns each nested
 * GameEventData into an event through GameEventFactory.FromProto. The second constructor builds
 * the event directly.
 */
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;
using Google.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelnerix.OMG.Games.Data.Events
{
	public class FightAttackEvent : GameEvent, WithAttackerDefender
	{
		private int m_attacker;
		/// <summary>
		/// Read from Int2 and checked after the attacker, so a message with neither fails on
		/// attacker.
		/// </summary>
		private int m_defender;
		private readonly int? m_relatedCardInstance;
		private readonly int? m_relatedTradingCard;
		private readonly int? m_triggerer;
		private IList<GameEvent> m_triggeredEvents;
		
		/* Interface WithAttackerDefender */
		public int Attacker
		{
			get
			{
				return this.m_attacker;
			}
			set
			{
				this.m_attacker = value;
			}
		}

		public int Defender
		{
			get
			{
				return this.m_defender;
			}
			set
			{
				this.m_defender = value;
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
		        return GameEventData.Types.EventType.FIGHT_ATTACK;
		    }
		}

		public FightAttackEvent(GameEventData proto)
		{
			if(!proto.HasInt1)
				throw new ArgumentException("attacker should be set");
			
			this.m_attacker = proto.Int1;
								
			if(!proto.HasInt2)
				throw new ArgumentException("defender should be set");
			
			this.m_defender = proto.Int2;
								
			// Optional ids use the Has flags, so an unset field becomes null rather than the
			// proto's default value.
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
		/// TriggeredEvents stays null when not passed, so code reading it must allow for null.
		/// </summary>
		public FightAttackEvent(int attacker, int defender, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
		{
			this.m_attacker = attacker;
			this.m_defender = defender;
			this.m_triggeredEvents = triggeredEvents;
			this.m_relatedCardInstance = relatedCardInstance;
			this.m_relatedTradingCard = relatedTradingCard;
		}
	}
}
