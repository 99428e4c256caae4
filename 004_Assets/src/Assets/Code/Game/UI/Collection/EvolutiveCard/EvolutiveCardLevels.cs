/*
 * Fans card data and level changes out to a set of per-level reward views and funnels their clicks
 * into one pair of events. The same file holds the data types for evolutive card XP changes: each
 * modification pairs a card's new state with its XP before the change, and the modifications
 * collection works out, once in its constructor, which trading cards and offerings were unlocked
 * by level increases. Concat merges two collections per card id into a new collection whose unlock
 * lists are recomputed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Code.Game.EvolutiveCards;
using com.pelnerix.omg.data;
using UnityEngine;
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Offerings;
using System.Linq;

namespace Assets.Code.Game.UI.Collection.EvolutiveCard
{
	public class EvolutiveCardLevels : MonoBehaviour
	{
		public event Action<TradingCardId> onCardClick;
		public event Action<OfferingId> onOfferingId;

		[SerializeField]
		private List<global::Assets.Code.Game.UI.Collection.EvolutiveCard.EvolutiveCardLevel> m_levels;
		/// <summary>
		/// Subscribes once to each level view so their clicks surface through this component's
		/// events.
		/// </summary>
		void Awake()
		{
			foreach (var item in m_levels)
			{
				item.onCardClick += OnCardClick;
				item.onOfferingClick += OnOfferingClick;
			}
		}

		public void SetInfo(EvolutiveCardAsset card, Func<OfferingType, Sprite> spriteProvider)
		{
		    foreach (var item in m_levels)
			{
				item.SetInfo(card, spriteProvider);
			}
		}

		public void SetLevel(int level)
		{
			foreach (var item in m_levels)
			{
				item.SetLevel(level);
			}
		}

		private void OnCardClick(TradingCardId id)
		{
			onCardClick.SafeInvoke(id);
		}

		private void OnOfferingClick(OfferingId id)
		{
			onOfferingId.SafeInvoke(id);
		}
	}
}

public class EvolutiveCardReward<T>
{
	public readonly EvolutiveCardAsset EvolutiveCard;
	public readonly int Level;
	public readonly T Data;

	public EvolutiveCardReward(EvolutiveCardAsset evolutiveCard, int level, T data)
	{
		EvolutiveCard = evolutiveCard;
		Level = level;
		Data = data;
	}
}

public class EvolutiveCardModification
{
	public readonly Assets.Code.Game.EvolutiveCards.EvolutiveCard Card;
	public readonly int PreviousXp;

	public EvolutiveCardModification(Assets.Code.Game.EvolutiveCards.EvolutiveCard card, int previousXp)
	{
		Card = card;
		PreviousXp = previousXp;
	}

	/// <summary>
	/// Builds a fresh card from an id and XP; Concat uses this to produce each merged entry.
	/// </summary>
	public EvolutiveCardModification(EvolutiveCardId id, Int32 xp, Int32 previousXp)
	{
		Card = new Assets.Code.Game.EvolutiveCards.EvolutiveCard(id, xp);
		PreviousXp = previousXp;
	}
}

public class EvolutiveCardsModifications : IEnumerable<EvolutiveCardModification>
{
    public readonly bool Initial;

	readonly IList<EvolutiveCardModification> m_modifications;
	/// <summary>
	/// Trading cards reported as played alongside these modifications; read by HasPlayedCard and
	/// when merging.
	/// </summary>
	public HashSet<TradingCardId> m_playedTradingCards;

	public List<EvolutiveCardReward<Offering>> UnlockedOfferings { get; private set; }
	public List<EvolutiveCardReward<TradingCardId>> UnlockedTradingCardIds { get; private set; }

	public bool HasPlayedCard(TradingCardId card)
	{
		return m_playedTradingCards.Contains(card);
	}

	public EvolutiveCardsModifications(bool initial, IList<EvolutiveCardModification> modifications, HashSet<TradingCardId> tradingCards)
	{
		Initial = initial;
		m_modifications = modifications;
		m_playedTradingCards = tradingCards;
		// The unlock lists are filled here and not updated later, so they reflect the
		// modifications as given at construction.
		ComputeUnlockedOfferings();
	}

	public bool HasLevelUps => UnlockedOfferings.Count > 0 || UnlockedTradingCardIds.Count > 0;

    #region IEnumerable

    public IEnumerator<EvolutiveCardModification> GetEnumerator()
    {
        return m_modifications.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    public Int32 Count => m_modifications.Count;

    #endregion

	private void ComputeUnlockedOfferings()
	{
		UnlockedOfferings = new List<EvolutiveCardReward<Offering>>();
		UnlockedTradingCardIds = new List<EvolutiveCardReward<TradingCardId>>();
	    foreach (var item in m_modifications)
		{
			// The old level is derived from the stored XP, while the new level is read from the
			// card itself.
			var oldLevel = EvolutiveCardsHelper.GetLevelAtXp(item.PreviousXp);
			var newLevel = item.Card.m_level;
			if (oldLevel >= newLevel)
				continue;

		    var asset = item.Card.Data;
			// Only the offerings of the new level are read; levels passed between the old and new
			// one are not visited.
			var levelData = asset.Data.Levels[newLevel];
			var offerings = levelData.Offerings;
			if (offerings != null && offerings.Count > 0)
			{
				foreach (var offeringId in offerings)
				{
					var offering = OmgMain.OfferingsManager.Get(offeringId);
					// Card-type offerings are reported as trading card unlocks, not as offerings.
					if (offering.Type == OfferingType.Card)
					{
						var cardGainData = offering.Asset.Data.Details as CardGainOfferingDetailsData;
						UnlockedTradingCardIds.Add(new EvolutiveCardReward<TradingCardId>(asset, newLevel, cardGainData.TradingCardId));
						continue;
					}

				    UnlockedOfferings.Add(new EvolutiveCardReward<Offering>(asset, newLevel, offering));
				}
			}

			// A level-up also counts as a trading card unlock when the related card changes: going
			// from level 1 to 3 adds Levels[3]'s card only if it differs from Levels[1]'s.
			var oldCard = asset.Data.Levels[oldLevel].RelatedTradingCardId;
			var newCard = levelData.RelatedTradingCardId;
			if (oldCard != newCard)
				UnlockedTradingCardIds.Add(new EvolutiveCardReward<TradingCardId>(asset, newLevel, newCard));
		}
	}

	public EvolutiveCardsModifications Concat(EvolutiveCardsModifications other)
	{
		if (other == null)
			return this;

		var concated = new List<EvolutiveCardModification>(m_modifications).Concat(other.m_modifications);
		// Entries with the same card id collapse into one spanning the widest range: previous XP
		// 100 to 250 and 250 to 400 become a single 100 to 400.
		var grouped = from modif in concated
			group modif by modif.Card.m_id
			into g
			let prevXp = g.Min(c => c.PreviousXp)
			let newXp = g.Max(c => c.Card.m_xp)
			select new EvolutiveCardModification(g.Key, newXp, prevXp);
		var tradings = new HashSet<TradingCardId>(m_playedTradingCards);
		tradings.UnionWith(other.m_playedTradingCards);
		// The merged result is not marked as initial.
		return new EvolutiveCardsModifications(false, grouped.ToList(), tradings);
	}

	public IEnumerable<OfferingId> GetUnlockedOfferingIds()
	{
		return m_modifications.SelectMany(c => c.Card.GetUnlockedOfferingIds());
	}
}
