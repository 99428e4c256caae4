/*
 * Tracks one player in a fight: identity, stats and cosmetics, action points and their reserve,
 * hand and graveyard membership, and the effects that change card costs and damage. Playability
 * checks run IsCardPlayable, which chains hand membership, the action-point cost from
 * GetActionPointCostFor, secondary costs and restrictions. The public counters (handCardCount,
 * graveyardCardCount) are kept in step with the private id lists by the Add/Remove*CardInstanceId*
 * methods. AddCardToGraveyard relies on those ids being registered first so it can place card
 * objects in the same order. UI refresh methods push the current values to OmgMain.FrontGameUI for
 * this fighter's side.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using System.Collections;
using static Pelnerix.OMG.OmgPublicProtocol;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using Assets.Code.Game.Datas.Customisation;
using Assets.Code.Game.Events.EventsApplication;
using Assets.Code.Core.Extensions;

namespace Assets.Code.Game.Main
{
	public class Fighter : WithProperty
	{
		protected readonly string m_nickname;
		protected readonly God m_god;
		protected readonly int m_index;
		protected readonly Stats m_stats;

		protected readonly string m_environmentName;
		protected readonly Customisation m_customisation;

		/// <summary>
		/// Card objects currently in the graveyard, ordered to follow m_graveyardCardInstanceIds as
		/// far as AddCardToGraveyard can match them.
		/// </summary>
		protected readonly List<ICardInstance> m_handCards = new List<ICardInstance>();
		protected readonly DeckInstance m_deck;

		protected readonly List<ICardInstance> m_graveyardCards = new List<ICardInstance>();

		/// <summary>
		/// Spent and checked by HasAtLeastActionPoint unless the DiscardFromGraveyardAsApCost
		/// property is set.
		/// </summary>
		public int actionPoints;
		public int actionPointReserve;

		public int handCardCount;
		public int deckCardCount;
		public int graveyardCardCount = 0;

		public int spawnAreaSize = 1;

		/// <summary>
		/// A list, so the same property can be set more than once; HasProperty is true while any
		/// copy remains.
		/// </summary>
		private readonly List<SummonProperty> m_properties = new List<SummonProperty>();

		protected readonly int m_draftAllInValue;
		private readonly List<CardCostModifier> m_cardCostModifiers = new List<CardCostModifier>();
		/// <summary>
		/// Keyed by boost id, so adding an existing id replaces the boost instead of stacking a
		/// second one.
		/// </summary>
		private readonly Dictionary<int, PlayerDamageBoost> m_damageBoosts = new Dictionary<int, PlayerDamageBoost>();

		/// <summary>
		/// Instance ids of cards in hand; the capacities here are only initial sizes and the lists
		/// grow past them.
		/// </summary>
		private readonly List<int> m_handCardInstanceIds = new List<int>(10);
		private readonly List<int> m_graveyardCardInstanceIds = new List<int>(45);

		public Fighter(string nickname, God god, Stats stats, int index, Customisation customization, DeckInstance deck, int deckCount, int draftAllInValue)
		{
			m_nickname = nickname;
			m_god = god;
			m_stats = stats;
			m_index = index;
			m_deck = deck;
			m_customisation = customization;
			this.deckCardCount = deckCount;
			m_draftAllInValue = draftAllInValue;
		}
		public string Nickname { get { return m_nickname; } }
		public God God { get { return m_god; } }
		public string EnvironmentName { get { return m_environmentName; } }

		public int Index { get { return m_index; } }

		public int Level { get { return m_stats.level; } }
		public long Ranking { get { return m_stats.ranking; } }
		public int VictoryCount { get { return m_stats.victoryCount; } }
		public int DefeatCount { get { return m_stats.defeatCount; } }

		public Customisation Customisations { get { return m_customisation; } }
		
		public DeckInstance Deck { get { return m_deck; } }
		public List<ICardInstance> GraveyardCards { get { return m_graveyardCards; } }

		public bool IsDraftAllIn { get { return m_draftAllInValue > 0; } }
		public int DraftAllInValue { get { return m_draftAllInValue; } }

		public void UpdateActionPointsUI()
		{
			FrontGameUI fgui = OmgMain.FrontGameUI;
			// The side comes from FightInfo.GetSide, while the reserve methods below derive it by
			// comparing m_index with the allied fighter's index.
			FightSide side = OmgMain.FightInfo.GetSide(m_index);
			fgui.SetActionPoint(side, actionPoints);
			fgui.RefreshCardsActionPoints(side);
		}

		public void RefreshActionPointReserveUI()
		{
			FrontGameUI fgui = OmgMain.FrontGameUI;
			FightSide side = (m_index == OmgMain.FightInfo.Allied.Index ? FightSide.Allied : FightSide.Opponent);

			fgui.RefreshCardsSecondaryCosts(side);
			// The false flag sets the reserve display directly, in contrast to the true passed by
			// UpdateActionPointReserveUI.
			fgui.SetPaReserve(side, actionPointReserve, false);
		}

		public void UpdateActionPointReserveUI(int valueBefore, int valueAfter)
		{
			FrontGameUI fgui = OmgMain.FrontGameUI;
			FightSide side = (m_index == OmgMain.FightInfo.Allied.Index ? FightSide.Allied : FightSide.Opponent);
			int actualPointReserve = fgui.GetPaReserve(side);

			// When the reserve the UI already shows equals actionPointReserve, neither the
			// secondary costs nor the reserve display are touched.
			if (actualPointReserve == actionPointReserve)
			{
				return;
			}

			fgui.RefreshCardsSecondaryCosts(side);
			// The displayed reserve is set to valueAfter with the flag true, after card secondary
			// costs are refreshed for that side.
			fgui.SetPaReserve(side, valueAfter, true);
		}

		public void SetProperty(SummonProperty property)
		{
			m_properties.Add(property);
		}

		public bool HasProperty(SummonProperty property)
		{
			return m_properties.Contains(property);
		}

		public void UnsetProperty(SummonProperty property)
		{
			// Removes every copy, so one call undoes any number of SetProperty calls with the same
			// value.
			m_properties.RemoveAll(p => p == property);
		}

		public void AddDamageBoost(int id, int value, CardsFilter filter)
		{
			PlayerDamageBoost damageBoost = new PlayerDamageBoost(id, value, filter);
			if (m_damageBoosts.ContainsKey(id))
			{
				m_damageBoosts[id] = damageBoost;
			}
			else
			{
				m_damageBoosts.Add(id, damageBoost);
			}
		}

		public void RemoveDamageBoost(int id)
		{
			m_damageBoosts.Remove(id);
		}

		public void AddCardCostModifier(int id, int value, CardsFilter filter, bool setInsteadUfUpdate, bool immutableSet)
		{
			// Modifiers are appended without an id check, so two modifiers with one id both apply
			// until RemoveCardCostModifier deletes all of them together.
			m_cardCostModifiers.Add(CardCostModifier.Create(id, value, filter, setInsteadUfUpdate, immutableSet));
		}

		public void RemoveCardCostModifier(int id)
		{
			m_cardCostModifiers.RemoveAll(modifier => modifier.Id == id);
		}

		public int GetDamageBoostFor(ICardInstance card)
		{
			int result = 0;
			// Every boost whose filter accepts the card adds its value; with no matching boosts
			// the result is 0.
			foreach (PlayerDamageBoost boost in m_damageBoosts.Values)
			{
				if (boost.AcceptsCard(card))
				{
					result += boost.Value;
				}
			}

			return result;
		}

		public int GetActionPointCostFor(ICardInstance card)
		{
			if (!card.HasTradingCard)
			{
				Debug.LogWarning(" Nox : FIghter:GetActionPointCostFor: we should not to be here, this should have been prevent before");
				return 0;
			}

			int defaultCost = OmgMain.GetCardCharac(card).CostAP;

			// hand-made comutiatibity: THOSE CARDS HAVE TO APPLY BEFORE ANY OTHER COST MODIFIER
			// (sombre-Merlan, chaton, inébranlable)
			int result = defaultCost;
			// Modifiers run in the order they were added, each applied to the running result.
			// Example: base 4, a first modifier turns it into 3, then a matching immutable set
			// modifier is applied to 4, not 3, and its result is returned at once, so later
			// modifiers are also skipped.
			foreach (CardCostModifier modifier in m_cardCostModifiers)
			{
				if (modifier.AcceptsCard(card))
				{
					if(CardCostModifierIsImmutable(modifier))
						return modifier.ApplyModification(defaultCost);
					result = modifier.ApplyModification(result);
				}
			}

			return result;
		}

		private bool CardCostModifierIsImmutable(CardCostModifier modifier)
		{
			CardCostSetModifier setModifier = modifier as CardCostSetModifier;
			return setModifier != null && setModifier.Immutable;
		}

		public bool IsCardPlayable(ICardInstance cardInstance)
		{
			if (!cardInstance.HasTradingCard)
			{
				return true;
			}
			// Short-circuits left to right, so cost and restriction checks run only for cards
			// still in hand.
			return (IsCardStillInHand(cardInstance) && HasEnoughActionPointFor(cardInstance) && CanPaySecondaryCostfor(cardInstance) && !HasRestrictionsFor(cardInstance));
		}

		public bool IsCardStillInHand(ICardInstance cardInstance)
		{
			// Compares against the raw int id recorded by AddCardInstanceIdToHand.
			return m_handCardInstanceIds.Contains(cardInstance.Id.Value);
		}

		public bool HasEnoughActionPointFor(ICardInstance cardInstance)
		{
			return HasAtLeastActionPoint(GetActionPointCostFor(cardInstance), cardInstance);
		}

		public bool HasAtLeastActionPoint(int value, ICardInstance cardInstance = null)
		{
			// Under DiscardFromGraveyardAsApCost the cost is checked against the graveyard count rather
			// than actionPoints. Graveyard card costs of the card are added on top, so a cost of 2
			// with a graveyard cost of 3 needs at least 5 cards.
			if (this.HasProperty(SummonProperty.DiscardFromGraveyardAsApCost))
			{
				var extraReserveValue = value;

				if (cardInstance != null)
				{
					//Check if the card has a gradual reserve discount and adds the needed points to pay the cost
					foreach (SecondaryCost costData in cardInstance.TradingCard.CardData.SecondaryCosts)
					{
						var cardCost = costData as CardCost;
						if (cardCost != null && cardCost.From == CardLocation.OwnGraveyard)
						{
							extraReserveValue += cardCost.Quantity;
						}
					}
				}

				return Fighter.CheckCardCostAvailability(CardLocation.OwnGraveyard, extraReserveValue);
			}

			// Without the property, the cost is compared with current action points: a cost of 3
			// passes with exactly 3 points.
			return value <= this.actionPoints;
		}

		public bool HasRestrictionsFor(ICardInstance cardInstance)
		{
			CardType cardType = cardInstance.TradingCard.CardType;
			// While the fighter has the Passive property, summons and spells are blocked; other
			// card types are unaffected.
			return (cardType == CardType.Summon || cardType == CardType.Spell) &&  HasProperty(SummonProperty.Passive);
		}

		public bool CanPaySecondaryCostfor(ICardInstance cardInstance)
		{
			if (!cardInstance.HasTradingCard)
			{
				Debug.LogWarning(" Nox : FIghter:CanPaySecondaryCostfor: we should not to be here, this should have been prevent before");
				return true;
			}

			// if we are there, it means fighter has card in his hand and trading card are valid (not null or empty)
			List<SecondaryCost> costs = cardInstance.TradingCard.CardData.SecondaryCosts;

			// Costs are checked in order and the first unmet one returns false; cost types not
			// listed here are not checked, and an empty list returns true.
			int count = costs.Count;
			for (int i = 0; i < count; i++)
			{
				SecondaryCost cost = costs[i];
				if (cost is CardCost)
				{
					CardCost cardCost = (CardCost)cost;
					if (!CheckCardCostAvailability(cardCost.From, cardCost.Quantity))
					{
						return false;
					}
				}
				else if (cost is AllAPConsumption)
				{
					// All-AP consumption only needs at least one action point, not a specific
					// amount.
					if (this.actionPoints == 0)
					{
						return false;
					}
				}
				else if (cost is AllAPReserveConsumption)
				{
					if (this.actionPointReserve == 0)
					{
						return false;
					}
				}
				else if (cost is ApReserveCost)
				{
					ApReserveCost apReserveCost = (ApReserveCost)cost;
					// Example: a reserve cost of 2 fails with a reserve of 1 and passes with 2.
					if (this.actionPointReserve < apReserveCost.Quantity)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Static, so Own* locations always read the Allied fighter and Opponent* locations the
		/// Opponent fighter from OmgMain.FightInfo, whichever fighter calls it.
		/// </summary>
		public static bool CheckCardCostAvailability(CardLocation from, int quantity)
		{
			switch (from)
			{
				// Nowhere and Playground can never be paid from; any location not listed falls to
				// default and is treated as available.
				case CardLocation.Nowhere:
					return false;
				case CardLocation.OwnHand:
					return OmgMain.FightInfo.Allied.handCardCount >= quantity;
				case CardLocation.OwnPile:
					return OmgMain.FightInfo.Allied.deckCardCount >= quantity;
				case CardLocation.OwnGraveyard:
					return OmgMain.FightInfo.Allied.graveyardCardCount >= quantity;
				case CardLocation.OpponentHand:
					return OmgMain.FightInfo.Opponent.handCardCount >= quantity;
				case CardLocation.OpponentPile:
					return OmgMain.FightInfo.Opponent.deckCardCount >= quantity;
				case CardLocation.OpponentGraveyard:
					return OmgMain.FightInfo.Opponent.graveyardCardCount >= quantity;
				case CardLocation.Playground:
					return false;

				default:
					return true;
			}
		}

		public ICardInstance GetCardFromDeck(CardInstanceId cardId)
		{
			return m_deck.GetCard(cardId);
		}

		public void AddCardInstanceIdToHand(int id)
		{
			// The counter and the id list change together; AddCardToGraveyard and
			// CheckCardCostAvailability rely on counts matching the lists.
			handCardCount += 1;
			m_handCardInstanceIds.Add(id);
		}

		public void RemoveCardInstanceIdFromHand(int id)
		{
			handCardCount -= 1;
			// List.Remove drops only the first matching id, so a duplicated id needs one call per
			// copy.
			m_handCardInstanceIds.Remove(id);

			HandView handView = OmgMain.GetHandView(m_index);
			if (null != handView)
			{
				// The hand view, when one exists for this fighter, is told to drop the card as
				// well.
				handView.MarkCardForRemoval(id);
			}
		}

		public void AddCardInstanceIdToGraveyard(int id)
		{
			graveyardCardCount += 1;
			m_graveyardCardInstanceIds.Add(id);
		}

		public void RemoveCardInstanceIdFromGraveyard(int id)
		{
			graveyardCardCount -= 1;
			m_graveyardCardInstanceIds.Remove(id);
		}

		/// <summary>
		/// Returns the index where the card was placed, and expects its id to be registered through
		/// AddCardInstanceIdToGraveyard first.
		/// </summary>
		public int AddCardToGraveyard(ICardInstance card)
		{
			int instanceId = card.Id.Value;
			int graveyardCount = m_graveyardCards.Count;

			//Search instance id in previously added cards (starting from the end)
			for (int i = graveyardCardCount - 1; i >= 0; i--)
			{
				if (m_graveyardCardInstanceIds[i] == instanceId)
				{
					// If the id is the newest entry, or no later id has a card yet, the card is
					// appended at the end.
					if (i < graveyardCardCount - 1)
					{
						//Search and insert at position i+1 for all cards previously added
						for (int j = i + 1; j < graveyardCardCount; j++)
						{
							int nextId = m_graveyardCardInstanceIds[j];
							for (int k = graveyardCount - 1; k >= 0; k--)
							{
								if (nextId == m_graveyardCards[k].Id.Value)
								{
									m_graveyardCards.Insert(k, card);
									return k;
								}
							}
						}
					}

					break;
				}
			}

			// Also reached when the id was never registered, returning the count before the
			// append, which is the new card's index.
			m_graveyardCards.Add(card);
			return graveyardCount;
		}

		public void RemoveCardFromGraveyard(int id)
		{
			int count = m_graveyardCards.Count;
			for (int i = 0; i < count;i++)
			{
				ICardInstance card = m_graveyardCards [i];
				// Only the first card with a matching id is removed; a miss leaves the list
				// unchanged and logs a warning.
				if (card.Id == (CardInstanceId)id)
				{
					m_graveyardCards.RemoveAt (i);
					return;
				}
			}
			Debug.LogWarningFormat("[Fighter] Failed to find card {0} to remove from graveyard for fighter {1}.", id, m_index);
		}

		/// <summary>
		/// Immutable snapshot of a player's record; the Level, Ranking, VictoryCount and
		/// DefeatCount properties on Fighter read through to it.
		/// </summary>
		public struct Stats
		{
			public readonly int level;
			public readonly long ranking;
			public readonly int victoryCount;
			public readonly int defeatCount;

			public Stats(int level, int victoryCount, int defeatCount, long ranking)
			{
				this.level = level;
				this.victoryCount = victoryCount;
				this.defeatCount = defeatCount;
				this.ranking = ranking;
			}

			/// <summary>
			/// Copies the profile fields into the main constructor, whose parameter order puts
			/// ranking last.
			/// </summary>
			public Stats(Pelnerix.OMG.OmgPublicPbo.PlayerProfile profile)
				: this(profile.Level, profile.VictoryCount, profile.DefeatCount, profile.Ranking)
			{
			}
		}

		public class Customisation
		{
			protected CardBackAsset m_cardBack;
			protected PedestalCustomisation m_pedestal;
			protected TrophyCustomisation m_trophy;
			/// <summary>
			/// Fixed-size slot arrays; a slot stays null until Setup fills it, and readers treat
			/// null as an empty entry.
			/// </summary>
			protected readonly ChatDialogCustomisation[] m_chatDialogs = new ChatDialogCustomisation[CustomisationDictionary.DIALOGS_COUNT];
			protected readonly ChatEmoteCustomisation[] m_chatEmotes = new ChatEmoteCustomisation[CustomisationDictionary.EMOTES_COUNT];

			/// <summary>
			/// The only writable property here; Setup never assigns the card back.
			/// </summary>
			public CardBackAsset cardBack
			{
				get
				{
					return m_cardBack;
				}
				set
				{
					m_cardBack = value;
				}
			}

			public PedestalCustomisation pedestal
			{
				get
				{
					return m_pedestal;
				}
			}

			public TrophyCustomisation trophy
			{
				get
				{
					return m_trophy;
				}
			}

			public void Setup(IList<SelectedCustomisationSlot> slots)
			{
				CustomisationDictionary dictionary = OmgMain.CustomisationDictionary;

				// Slots are applied in order, so a later slot of the same type overwrites an
				// earlier one; ids missing from the dictionary are skipped.
				foreach (SelectedCustomisationSlot slot in slots)
				{
					Assets.Code.Game.Datas.Customisation.Customisation customisation = dictionary.GetCustomisation(slot.CustomId);
					if (null == customisation)
					{
						continue;
					}

					switch (customisation.Data.Type)
					{
						case CustomisationType.Pedestal:
							m_pedestal = customisation as PedestalCustomisation;
							break;

						case CustomisationType.Trophy:
							m_trophy = customisation as TrophyCustomisation;
							break;

						case CustomisationType.ChatDialog:
							// Dialog slots are numbered from 2, so slot 2 fills index 0; emote
							// slots start at 8, so slot 8 fills emote index 0.
							m_chatDialogs[slot.Slot - 2] = customisation as ChatDialogCustomisation;
							break;

						case CustomisationType.ChatEmote:
							m_chatEmotes[slot.Slot - 8] = customisation as ChatEmoteCustomisation;
							break;

						default:
							// Throwing stops Setup partway, leaving earlier slots applied and
							// later ones unapplied.
							throw new NotImplementedException("Unhandled customisation data type '" + customisation.Data.Type + "'.");
					}
				}
			}

			/// <summary>
			/// Returns the dialog text or the emote animation name for a fast-chat entry, or an
			/// empty string when that slot was never filled.
			/// </summary>
			public string GetFastChatEntryValue(Fighter fighter, FastChatEntry entry)
			{
				switch (entry)
				{
					case FastChatEntry.TEXT_1:
					case FastChatEntry.TEXT_2:
					case FastChatEntry.TEXT_3:
					case FastChatEntry.TEXT_4:
					case FastChatEntry.TEXT_5:
					case FastChatEntry.TEXT_6:
						// Assumes TEXT_1 through TEXT_6 have enum values starting at 1 and EMOTE_1
						// through EMOTE_4 start at 7. This matches the - 1 and - 7 offsets into
						// zero-based arrays.
						return GetChatDialog(fighter, (int)entry - 1);

					case FastChatEntry.EMOTE_1:
					case FastChatEntry.EMOTE_2:
					case FastChatEntry.EMOTE_3:
					case FastChatEntry.EMOTE_4:
						return GetChatEmote((int)entry - 7);

					default:
						throw new NotImplementedException("Unhandled FastChatEntry '" + entry + "'.");
				}
			}

			public Assets.Code.Game.Datas.Customisation.Customisation GetFastChatCustom(FastChatEntry entry)
			{
				switch (entry)
				{
					case FastChatEntry.TEXT_1:
					case FastChatEntry.TEXT_2:
					case FastChatEntry.TEXT_3:
					case FastChatEntry.TEXT_4:
					case FastChatEntry.TEXT_5:
					case FastChatEntry.TEXT_6:
						// Unlike GetChatEmoteCustom, these reads index the arrays directly and
						// return null for an unfilled slot.
						return m_chatDialogs[(int)entry - 1];

					case FastChatEntry.EMOTE_1:
					case FastChatEntry.EMOTE_2:
					case FastChatEntry.EMOTE_3:
					case FastChatEntry.EMOTE_4:
						return m_chatEmotes[(int)entry - 7];

					default:
						throw new NotImplementedException("Unhandled FastChatEntry '" + entry + "'.");
				}
			}

			string GetChatDialog(Fighter fighter, int index)
			{
				ChatDialogCustomisation custom = m_chatDialogs[index];
				if (null == custom)
				{
					return string.Empty;
				}

				return custom.GetDisplayText(fighter);
			}

			string GetChatEmote(int index)
			{
				ChatEmoteCustomisation custom = GetChatEmoteCustom(index);
				if (null == custom)
				{
					return string.Empty;
				}

				return custom.animationName;
			}

            public ChatEmoteCustomisation GetChatEmoteCustom(int index)
            {
                // An out-of-range index returns null, which GetChatEmote turns into an empty
                // string.
                if (m_chatEmotes == null || index < 0 || index >= m_chatEmotes.Length)
                {
                    return null;
                }

                return m_chatEmotes[index];
            }
        }
    }

	public class OpponentFighter : Fighter
	{
		public OpponentFighter(string nickname, com.pelnerix.omg.data.God god, Stats stats, int index, Customisation customization, DeckInstance deck, int draftAllInValue)
			: base(nickname, god, stats, index, customization, deck, deck.Count(), draftAllInValue)
		{
		}

		public OpponentFighter(string nickname, com.pelnerix.omg.data.God god, Stats stats, int index, Customisation customization, int pDeckCardCount, int draftAllInValue)
			: base(nickname, god, stats, index, customization, DeckInstance.Empty, 0, draftAllInValue)
		{
			deckCardCount = pDeckCardCount;
		}
	}
}
