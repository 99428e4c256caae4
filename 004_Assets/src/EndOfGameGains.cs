/*
 * Collects everything a player earned from one finished game so the end-of-fight screens can show
 * it. Set methods replace single values: streak, daily wins, ranks, season level, evolutive cards
 * and dungeon rewards. Add methods sum currencies and append items to lists, so repeated items are
 * kept and counted later. Concat merges another instance's accumulated values into this one but
 * leaves most of the set values alone. The Has properties report which kinds of reward are
 * present, and HasReward combines most of them to decide whether a reward screen is needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using Assets.Code.Game.Main;
using Assets.Code.Game.UI.Reward;
using com.pelnerix.omg.data;

public class EndOfGameGains
{
	public class WinningStreak
	{
		public readonly int oldCount;

		public readonly int newCount;

		public WinningStreak(int oldCount, int newCount)
		{
			this.oldCount = oldCount;
			this.newCount = newCount;
		}
	}

	public class DailyWinsInfo
	{
		public readonly int Kamas;

		public readonly int WinCount;

		public readonly int WinCountMax;

		public DailyWinsInfo(int kamas, int winCount, int winCountMax)
		{
			this.Kamas = kamas;
			this.WinCount = winCount;
			this.WinCountMax = winCountMax;
		}
	}

	private WinningStreak m_streak;

	private DailyWinsInfo m_dailyWins;

	private PlayerRank m_newRank;

	private PlayerRank m_previousRank;

	private bool m_isNewBestRank;

	/// <summary>
	/// -1 means no end-of-season level. HasEndOfSeasonLevel tests for &gt;= 0, so a level of 0
	/// still counts as present.
	/// </summary>
	private int m_endOfSeasonLevel = -1;

	private MatchXpModification m_modifications;

	private int m_kamas;

	private int m_wheelToken;

	private int m_fragments;

	/// <summary>
	/// Holds one entry per card copy, so the same id can appear several times. Cards turns those
	/// repeats into counts.
	/// </summary>
	private readonly List<TradingCardId> m_cards = new List<TradingCardId>();

	private readonly List<God> m_godsUnlocked = new List<God>();

	private readonly List<Deck> m_decksUnlocked = new List<Deck>();

	private readonly List<BoosterId> m_boosters = new List<BoosterId>();

	private readonly List<CardBackId> m_cardBacks = new List<CardBackId>();

	private readonly List<CustomisationId> m_customisations = new List<CustomisationId>();

	private DungeonRewardsEvent m_dungeonRewards;

	public EvolutiveCardsModifications EvolutiveCards;

	public bool OnlyUseForOfferings;

	public WinningStreak Streak => this.m_streak;

	public DailyWinsInfo DailyWins => this.m_dailyWins;

	public PlayerRank NewRank => this.m_newRank;

	public PlayerRank PreviousRank => this.m_previousRank;

	public bool IsNewBestRank => this.m_isNewBestRank;

	public int EndOfSeasonLevel => this.m_endOfSeasonLevel;

	public MatchXpModification Modifications => this.m_modifications;

	public int Kamas => this.m_kamas;

	public int WheelToken => this.m_wheelToken;

	public int Fragments => this.m_fragments;

	/// <summary>
	/// Builds a new dictionary on every read by grouping identical ids. For example, [A, A, B]
	/// gives {A: 2, B: 1}, and editing the result does not change the stored list.
	/// </summary>
	public Dictionary<TradingCardId, int> Cards => (from c in this.m_cards
		group c by c).ToDictionary((IGrouping<TradingCardId, TradingCardId> c) => c.Key, (IGrouping<TradingCardId, TradingCardId> c) => c.Count());

	/// <summary>
	/// Returns the stored list itself, so a caller that adds to it changes these gains directly.
	/// </summary>
	public List<God> GodsUnlocked => this.m_godsUnlocked;

	public List<Deck> DecksUnlocked => this.m_decksUnlocked;

	/// <summary>
	/// Uses the same grouping as Cards, so each booster id maps to the number of times it was
	/// added.
	/// </summary>
	public Dictionary<BoosterId, int> Boosters => (from c in this.m_boosters
		group c by c).ToDictionary((IGrouping<BoosterId, BoosterId> c) => c.Key, (IGrouping<BoosterId, BoosterId> c) => c.Count());

	public List<CardBackId> CardBacks => this.m_cardBacks;

	public List<CustomisationId> Customisations => this.m_customisations;

	public DungeonRewardsEvent DungeonRewards => this.m_dungeonRewards;

	public void SetStreak(int previousStreak, int newStreak)
	{
		this.m_streak = new WinningStreak(previousStreak, newStreak);
	}

	/// <summary>
	/// A kamas amount of zero clears the daily-wins info, so HasDailyWins is false even if a win
	/// count was passed.
	/// </summary>
	public void setDailyWins(int kamas, int wins, int winMaxCount)
	{
		if (kamas != 0)
		{
			this.m_dailyWins = new DailyWinsInfo(kamas, wins, winMaxCount);
		}
		else
		{
			this.m_dailyWins = null;
		}
	}

	public void setPlayerRank(PlayerRank previousRank, PlayerRank newRank, XpModification modifications, bool isNewRank)
	{
		this.m_newRank = newRank;
		this.m_previousRank = previousRank;
		// Wraps the protocol XP modifications in a new MatchXpModification on every call.
		this.m_modifications = new MatchXpModification(modifications);
		this.m_isNewBestRank = isNewRank;
	}

	public void SetEndOfSeason(int level)
	{
		this.m_endOfSeasonLevel = level;
	}

	public void SetEvolutiveCards(EvolutiveCardsModifications modifications, bool onlyUseForOfferings = false)
	{
		this.EvolutiveCards = modifications;
		this.OnlyUseForOfferings = onlyUseForOfferings;
	}

	public void SetDungeonRewards(DungeonRewardsEvent msg)
	{
		this.m_dungeonRewards = msg;
	}

	/// <summary>
	/// Adds to a running total, so a negative value lowers it. HasKama only reports totals above
	/// zero.
	/// </summary>
	public void AddKamas(int value)
	{
		this.m_kamas += value;
	}

	public void AddWheelToken(int value)
	{
		this.m_wheelToken += value;
	}

	public void AddFragments(int value)
	{
		this.m_fragments += value;
	}

	public void AddCards(IEnumerable<TradingCardId> cards)
	{
		this.m_cards.AddRange(cards);
	}

	public void AddGodsUnlocked(IEnumerable<God> gods)
	{
		this.m_godsUnlocked.AddRange(gods);
	}

	public void AddDecksUnlocked(IEnumerable<Deck> decks)
	{
		this.m_decksUnlocked.AddRange(decks);
	}

	public void AddBoosters(IEnumerable<BoosterId> boosters)
	{
		this.m_boosters.AddRange(boosters);
	}

	public void AddCardBacks(IEnumerable<CardBackId> cardBacks)
	{
		this.m_cardBacks.AddRange(cardBacks);
	}

	public void AddCustomisations(IEnumerable<CustomisationId> customisations)
	{
		this.m_customisations.AddRange(customisations);
	}

	/// <summary>
	/// Only accumulated rewards, evolutive cards and the offerings flag are merged; gain's streak,
	/// daily wins, ranks, season level and dungeon rewards are not copied. Cards and boosters are
	/// read from the raw lists rather than the grouped dictionaries, so every copy is kept.
	/// </summary>
	public void Concat(EndOfGameGains gain)
	{
		this.AddKamas(gain.Kamas);
		this.AddWheelToken(gain.WheelToken);
		this.AddFragments(gain.Fragments);
		this.AddCards(gain.m_cards);
		this.AddCardBacks(gain.CardBacks);
		this.AddCustomisations(gain.Customisations);
		this.AddBoosters(gain.m_boosters);
		this.AddGodsUnlocked(gain.GodsUnlocked);
		this.AddDecksUnlocked(gain.DecksUnlocked);
		// If this instance has no evolutive cards yet, it takes gain's object as is, which may be
		// null; otherwise the two are merged through Concat.
		this.EvolutiveCards = ((this.EvolutiveCards != null) ? this.EvolutiveCards.Concat(gain.EvolutiveCards) : gain.EvolutiveCards);
		// Once either side is offerings-only, the merged result stays offerings-only.
		this.OnlyUseForOfferings = (this.OnlyUseForOfferings || gain.OnlyUseForOfferings);
	}

	/// <summary>
	/// Streak, wheel tokens and dungeon rewards are not part of this check, so gains holding only
	/// those report no reward.
	/// </summary>
	public bool HasReward => this.HasEndOfSeasonLevel || this.HasKama || this.HasFragment || this.HasRank || this.HasCards || this.HasCardBacks || this.HasCustomisations || this.HasBoosters || this.HasGodUnlocked || this.HasEvolutiveCardReward || this.HasDeckUnlocked || this.HasDailyWins || this.IsNewBestRank;

	/// <summary>
	/// Needs both ranks set and a change in m_xp. For example, 1200 to 1200 XP gives false even
	/// when both ranks are present.
	/// </summary>
	public bool HasRank => this.NewRank != null && this.PreviousRank != null && this.NewRank.m_xp - this.PreviousRank.m_xp != 0;

	public bool HasStreak => this.m_streak != null;

	public bool HasDailyWins => this.m_dailyWins != null;

	public bool HasKama => this.Kamas > 0;

	public bool HasEndOfSeasonLevel => this.EndOfSeasonLevel >= 0;

	public bool HasWheelToken => this.WheelToken > 0;

	public bool HasFragment => this.Fragments > 0;

	/// <summary>
	/// Builds the grouped dictionary just to count it; an empty card list gives 0.
	/// </summary>
	public bool HasCards => this.Cards.Count > 0;

	public bool HasCardBacks => this.CardBacks.Count > 0;

	public bool HasCustomisations => this.Customisations.Count > 0;

	public bool HasBoosters => this.m_boosters.Count > 0;

	public bool HasGodUnlocked => this.GodsUnlocked.Count > 0;

	public bool HasDeckUnlocked => this.DecksUnlocked.Count > 0;

	/// <summary>
	/// A dungeon event with zero chests counts as no dungeon reward.
	/// </summary>
	public bool HasDungeonRewards => this.DungeonRewards != null && this.DungeonRewards.ChestsCount > 0;

	public bool HasEvolutiveCardReward
	{
		get
		{
			if (this.EvolutiveCards != null && this.EvolutiveCards.Count != 0)
			{
				// In offerings-only mode, a non-empty set of evolutive cards counts as a reward
				// only if it has level-ups.
				if (this.OnlyUseForOfferings)
				{
					return this.EvolutiveCards.HasLevelUps;
				}
				return true;
			}
			return false;
		}
	}
}
