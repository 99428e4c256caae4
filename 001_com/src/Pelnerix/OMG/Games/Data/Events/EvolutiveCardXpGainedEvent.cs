/*
 * Models an EVOLUTIVE_CARD_XP_GAINED game event that carries a fight object, an evolutive card id,
 * the experience before the gain and the amount gained. From a GameEventData message it needs
 * Int1, Int2, Int3 and Uint1, read as fight object, xp before, xp gain and card id. It throws
 * ArgumentException on the first of these that is missing, in that order. Optional ids become null
 * when absent, and nested events are rebuilt through GameEventFactory.FromProto. All four required
 * values remain writable after construction.
 */
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;
using Google.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelnerix.OMG.Games.Data.Events
{
	public class EvolutiveCardXpGainedEvent : GameEvent, WithConcernedFightObject
	{
		private int m_concernedFightObject;

		/// <summary>
		/// Unsigned, unlike the other ints, matching the proto's Uint1 slot it is read from.
		/// </summary>
		private uint m_evolutiveCardId;
		private int m_xpBefore;
		/// <summary>
		/// Both xp values are ints taken as given, and neither constructor checks their range or
		/// sign.
		/// </summary>
		private int m_xpGain;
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

		public uint EvolutiveCardId
		{
			get
			{
				return this.m_evolutiveCardId;
			}
			set
			{
				this.m_evolutiveCardId = value;
			}
		}

		public int XpBefore
		{
			get
			{
				return this.m_xpBefore;
			}
			set
			{
				this.m_xpBefore = value;
			}
		}

		public int XpGain
		{
			get
			{
				return this.m_xpGain;
			}
			set
			{
				this.m_xpGain = value;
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
		        return GameEventData.Types.EventType.EVOLUTIVE_CARD_XP_GAINED;
		    }
		}

		public EvolutiveCardXpGainedEvent(GameEventData proto)
		{
			if(!proto.HasInt1)
				throw new ArgumentException("concernedFightObject should be set");
			
			this.m_concernedFightObject = proto.Int1;
								
			if(!proto.HasInt2)
				throw new ArgumentException("xpBefore should be set");
			
			this.m_xpBefore = proto.Int2;
								
			if(!proto.HasInt3)
				throw new ArgumentException("xpGain should be set");
			
			this.m_xpGain = proto.Int3;
								
			// Checked last even though it is the second constructor parameter, so a message
			// missing both Int2 and Uint1 reports xpBefore.
			if(!proto.HasUint1)
				throw new ArgumentException("evolutiveCardId should be set");
			
			this.m_evolutiveCardId = proto.Uint1;
								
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
		/// The parameter order differs from the proto read order: the card id comes second here but
		/// is read last from the proto. Triggerer has no parameter and stays null, and an omitted
		/// triggeredEvents leaves the list null.
		/// </summary>
		public EvolutiveCardXpGainedEvent(int concernedFightObject, uint evolutiveCardId, int xpBefore, int xpGain, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
		{
			this.m_concernedFightObject = concernedFightObject;
			this.m_evolutiveCardId = evolutiveCardId;
			this.m_xpBefore = xpBefore;
			this.m_xpGain = xpGain;
			this.m_triggeredEvents = triggeredEvents;
			this.m_relatedCardInstance = relatedCardInstance;
			this.m_relatedTradingCard = relatedTradingCard;
		}
	}
}
