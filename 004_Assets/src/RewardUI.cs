using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Code.Game.Quests;
using Assets.Code.Game.UI.Reward;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows reward pages in sequence. Each page holds up to m_maxDisplayRewards items, and Continue
/// advances to the next page.
/// </summary>
public class RewardUI : AnimatedMenu
{
    public const int MAX_DISPLAYED_REWARDS = 4;

    private const string RewardBundle = "ui/menus/rewardui";

    /// <summary>
    /// Event launch when player wants to go the next state.
    /// </summary>
    public event Action OnContinueClick;

    #region fields

    [SerializeField]
    [Header("Anim")]
    private float m_openDelay = 0.1f;

    [SerializeField]
    private float m_closeDelay = 0.1f;

    [SerializeField]
    private Button m_continueButton;

    [SerializeField]
    private Transform m_rewardLayout;

    [SerializeField]
    private Transform m_rewardDummyBasePosition;
    [SerializeField]
    private Transform m_rewardDummyQuestPosition;

    [SerializeField]
    private GameObject m_rain;

    [SerializeField]
    private Image m_background;

    [SerializeField]
    private float m_spaceBetweenRewards;

    [SerializeField]
    private RendererSortingOverrider m_sortingOverrider;

    [SerializeField]
    [Header("Challenge")]
    private ChallengeUI m_challenge;

    /// <summary>
    /// All rewards.
    /// They are split by list following the animation to show.
    /// ex: (gold/xp) (main card) (new cards)
    /// </summary>
    private readonly List<List<AbstractRewardUI>> m_rewards = new List<List<AbstractRewardUI>>();

    /// <summary>
    /// Max number of reward to display by list
    /// </summary>
    private int m_maxDisplayRewards = MAX_DISPLAYED_REWARDS;

    /// <summary>
    /// Current index of the list displayed for the time being
    /// </summary>
    private int m_currentRewardsListIndex;

    /// <summary>
    /// If true close all the displayed reward between two list.
    /// </summary>
    private bool m_closeBetweenList;

    private Coroutine m_showRewardCoroutine;


    [Header("Rewards Prefabs")]
    [SerializeField]
    private PrefabPath m_kamaRewardPath;

    [SerializeField]
    private PrefabPath m_wheelTokenRewardPath;

    [SerializeField]
    private PrefabPath m_fragmentRewardPath;

    [SerializeField]
    private PrefabPath m_cardRewardPath;

    [SerializeField]
    private PrefabPath m_cardBackRewardPath;

    [SerializeField]
    private PrefabPath m_customisationRewardPath;

    [SerializeField]
    private PrefabPath m_boosterRewardPath;

    [SerializeField]
    private PrefabPath m_godRewardPath;

    [SerializeField]
    private PrefabPath m_veteranRankRewardPath;

    [SerializeField]
    private PrefabPath m_rankRewardPath;

    [SerializeField]
    private PrefabPath m_updatedSeasonRankRewardPath;

    [SerializeField]
    private PrefabPath m_singleEvolutiveCardRewardPath;

    [SerializeField]
    private PrefabPath m_multipleEvolutiveCardRewardPath;

    [SerializeField]
    private PrefabPath m_evolutiveCardCardRewardPath;

    [SerializeField]
    private PrefabPath m_offeringRewardPath;

    [SerializeField]
    private PrefabPath m_deckUnlockRewardPath;

    [SerializeField]
    private PrefabPath m_victoryKamaRewardPath;

    private KamaRewardUI KamaRewardUI
    {
        get
        {
            return m_kamaRewardPath.LoadImmediate<KamaRewardUI>(RewardBundle);
        }
    }

    private WheelTokenRewardUI WheelTokenRewardUI
    {
        get
        {
            return m_wheelTokenRewardPath.LoadImmediate<WheelTokenRewardUI>(RewardBundle);
        }
    }

    private FragmentRewardUI FragmentRewardUI
    {
        get
        {
            return m_fragmentRewardPath.LoadImmediate<FragmentRewardUI>(RewardBundle);
        }
    }

    private CardRewardUI CardRewardUI
    {
        get
        {
            return m_cardRewardPath.LoadImmediate<CardRewardUI>(RewardBundle);
        }
    }

    private CardBackRewardUI CardBackRewardUI
    {
        get
        {
            return m_cardBackRewardPath.LoadImmediate<CardBackRewardUI>(RewardBundle);
        }
    }

    private CustomisationRewardUI CustomisationRewardUI
    {
        get
        {
            return m_customisationRewardPath.LoadImmediate<CustomisationRewardUI>(RewardBundle);
        }
    }

    private BoosterRewardUI BoosterRewardUI
    {
        get
        {
            return m_boosterRewardPath.LoadImmediate<BoosterRewardUI>(RewardBundle);
        }
    }

    private GodUnlockRewardUI GodUnlockRewardUI
    {
        get
        {
            return m_godRewardPath.LoadImmediate<GodUnlockRewardUI>(RewardBundle);
        }
    }

    private VeteranLevelRewardUI VeteranLevelRewardUI
    {
        get
        {
            return m_veteranRankRewardPath.LoadImmediate<VeteranLevelRewardUI>(RewardBundle);
        }
    }

    private LevelRewardUI LevelRewardUI
    {
        get
        {
            return m_rankRewardPath.LoadImmediate<LevelRewardUI>(RewardBundle);
        }
    }

    private UpdatedSeasonRankRewardUI UpdatedSeasonRewardUI
    {
        get
        {
            return m_updatedSeasonRankRewardPath.LoadImmediate<UpdatedSeasonRankRewardUI>(RewardBundle);
        }
    }

    private SingleEvolutiveCardRewardUI SingleEvolutiveCardRewardUI
    {
        get
        {
            return m_singleEvolutiveCardRewardPath.LoadImmediate<SingleEvolutiveCardRewardUI>(RewardBundle);
        }
    }

    private MultipleEvolutiveCardRewardUI MultipleEvolutiveCardRewardUI
    {
        get
        {
            return m_multipleEvolutiveCardRewardPath.LoadImmediate<MultipleEvolutiveCardRewardUI>(RewardBundle);
        }
    }

    private EvolutiveCardCardRewardUI EvolutiveCardCardRewardUI
    {
        get
        {
            return m_evolutiveCardCardRewardPath.LoadImmediate<EvolutiveCardCardRewardUI>(RewardBundle);
        }
    }

    private OfferingRewardUI OfferingRewardUI
    {
        get
        {
            return m_offeringRewardPath.LoadImmediate<OfferingRewardUI>(RewardBundle);
        }
    }

    private DeckUnlockRewardUI DeckUnlockRewardUI
    {
        get
        {
            return m_deckUnlockRewardPath.LoadImmediate<DeckUnlockRewardUI>(RewardBundle);
        }
    }

    private VictoryKamaRewardUI VictoryKamaRewardUI
    {
        get
        {
            return m_victoryKamaRewardPath.LoadImmediate<VictoryKamaRewardUI>(RewardBundle);
        }
    }

    #endregion fields

    #region Events

    /// <summary>
    /// Moves to the next page. When past the last page, the listeners are told that the player is
    /// done.
    /// </summary>
    private void onContinueClick()
    {
        m_currentRewardsListIndex++;

        if (m_currentRewardsListIndex >= m_rewards.Count)
        {
            OnContinueClick.SafeInvoke();
        }
        else
        {
            if (m_showRewardCoroutine != null)
            {
                StopCoroutine(m_showRewardCoroutine);
            }

            if (!m_closeBetweenList)
            {
                m_showRewardCoroutine = StartCoroutine(showRewardsCoroutine(m_rewards[m_currentRewardsListIndex]));
            }
            else
            {
                // Runs on the game singleton so the coroutine survives this menu closing and
                // reopening. Opening again then shows the next page through showReward.
                GameSingleton.Instance.StartCoroutine(closeBeforeShowingCoroutine());
            }
        }
    }

    #endregion

    #region Init

    /// <summary>
    /// Init the reward window
    /// </summary>
    public IEnumerator setInfo(EndOfGameGains gainRewards, EndFight? endFight = null, PlayerQuest playerQuest = null, int forcedDisplayRewards = MAX_DISPLAYED_REWARDS, bool forceCloseBetweenList = false)
    {
        // A quest reward requires an end-of-fight result with a quest id and a SUCCESS result.
        var lObtainQuestReward = endFight.HasValue && endFight.Value.QuestId.HasValue && endFight.Value.QuestResult == QuestResult.SUCCESS;
        var lHasFirstWin = gainRewards.DailyWins != null && gainRewards.DailyWins.First();
        var lHasDailyWins = gainRewards.DailyWins != null;
        var lHasTradingCards = lObtainQuestReward || lHasFirstWin;
        var lObtainAFastVictoryReward = false;


        if (playerQuest is FastVictoryPlayerQuest)
        {
            var lFastVictoryPlayerQuest = (FastVictoryPlayerQuest) playerQuest;
            // A fast victory counts only if this fight completed the requirement and it was not
            // already completed before.
            lObtainAFastVictoryReward = !lFastVictoryPlayerQuest.IsRequirementCompleted() && lFastVictoryPlayerQuest.IsRequirementCompleted(endFight);            
        }

        m_maxDisplayRewards = forcedDisplayRewards;
        m_closeBetweenList = forceCloseBetweenList || lObtainAFastVictoryReward;

        if (playerQuest != null)
        {
            m_challenge.Init(playerQuest, endFight);
        }
        else
        {
            m_challenge.gameObject.SetActive(false);
        }

        m_continueButton.gameObject.SetActive(true);

        if (gainRewards.Kama > 0)
        {
            var reward = AddRewardUI(KamaRewardUI);
            reward.Reward = gainRewards.Kama;
        }

        if (gainRewards.WheelToken > 0)
        {
            var rtoken = AddRewardUI(WheelTokenRewardUI);
            rtoken.Reward = gainRewards.WheelToken;
        }

        if (lHasDailyWins && gainRewards.DailyVictoryKama > 0 && gainRewards.DailyWins.HasLoses)
        {
            var kamaReward = AddRewardUI(VictoryKamaRewardUI, true);
            kamaReward.Reward = gainRewards.DailyVictoryKama;
        }

        // Card and fragment gains share the page after the currency rewards unless
        // forceCloseBetweenList starts a new page.
        yield return StartCoroutine(AddRewardUIs(gainRewards, forceCloseBetweenList));

        if (gainRewards.EvolutiveCards != null)
        {
            yield return StartCoroutine(AddAllEvolutiveCardsPostRewards(gainRewards.EvolutiveCards));
        }

        if (gainRewards.SeasonInfo != null)
        {
            var reward = AddRewardUI(UpdatedSeasonRewardUI, true);
            yield return reward.setInfo(gainRewards.SeasonInfo);
        }

        // The daily-wins rank page appears only when no trading cards come from a quest or a first
        // win.
        if (lHasDailyWins && !lHasTradingCards)
        {
            var oldDailyWins = gainRewards.DailyWins.BeforeGain;
            var newDailyWins = gainRewards.DailyWins.AfterGain;

            EndOfGameGains.DailyWinsInfo.RemoveSameVictories(ref oldDailyWins, ref newDailyWins);

            var reward3 = AddRewardUI(LevelRewardUI, true);
            yield return reward3.setInfo(oldDailyWins, newDailyWins);

            if (gainRewards.DailyWins.UnlockedGod != -1)
            {
                var god = DataHolder.Gods.GetData((int) gainRewards.DailyWins.UnlockedGod);
                var reward2 = AddRewardUI(GodUnlockRewardUI, true);
                reward2.Reward = god;

                // The deck tied to the unlocked god follows it on the same page when present.
                var tDeckGain = gainRewards.DeckUnlocked.Find(d => d.God == god);

                if (tDeckGain != null)
                {
                    var tReward = AddRewardUI(DeckUnlockRewardUI);
                    tReward.Reward = tDeckGain;
                }
            }
        }

        if (gainRewards.LevelReward.Length > 0)
        {
            var reward = AddRewardUI(VeteranLevelRewardUI, true);
            yield return StartCoroutine(reward.setInfo(gainRewards.LevelReward));
        }

        if (gainRewards.TradingCard.Count > 0)
        {
            var reward = AddRewardUI(CardRewardUI, true);
            yield return StartCoroutine(reward.setInfo(gainRewards.TradingCard));
        }
        if (gainRewards.CardBack != null)
        {
            var cardBackIds = gainRewards.CardBack;
            var reward = AddRewardUI(CardBackRewardUI);
            yield return reward.setCardBack(cardBackIds);
        }

        if (gainRewards.CustomisationIds != null)
        {
            var customisationIds = gainRewards.CustomisationIds;
            var reward = AddRewardUI(CustomisationRewardUI);
            yield return reward.setCustomisation(customisationIds);
        }

        if (gainRewards.Booster != null)
        {
            var reward = AddRewardUI(BoosterRewardUI, true);
            yield return reward.setBooster(gainRewards.Booster);
        }

        if (gainRewards.Offering != null)
        {
            var offering = gainRewards.Offering;


            EvolutiveCardAsset evolutiveCard = null;
            int level = 0;
            if (gainRewards.EvolutiveCards != null)
            {
                EvolutiveCardModification modification = null;
                // Takes only the first modification. A non-null but empty collection leaves
                // modification null, and the next line then throws.
                foreach (EvolutiveCardModification m in gainRewards.EvolutiveCards)
                {
                    modification = m;
                    break;
                }
                EvolutiveCardRarity rarityAsset = DataHolder.EvolutiveCardsRarities.GetAsset(modification.Resulting.Rarity);
                // Zero-based position of the current level in the rarity level list.
                level = rarityAsset.Levels.IndexOf(modification.Current.Level);
                evolutiveCard = DataHolder.EvolutiveCards.GetAsset(offering.Data.AssetId);
            }
            
            var reward = AddRewardUI(OfferingRewardUI, true);
            yield return reward.setInfo(offering, evolutiveCard, level);
        }

    }

    /// <summary>
    /// Add to one of the existing list of display the new reward. if possible
    /// </summary>
    private IEnumerator AddRewardUIs(EndOfGameGains gainRewards, bool newList, RewardGroup group = RewardGroup.NONE)
    {
        // GROUP_BY_GENRE moves the cards of each genre out of gainRewards into their own card
        // reward. The first one may start a new page, and later ones fill the same page.
        if (group == RewardGroup.GROUP_BY_GENRE)
        {
            var lDetailsWon = new List<com.pelnerix.omg.data.CardDetails>();

            foreach (var lm in gainRewards.TradingCard)
            {
                var lData = DataHolder.TradingCards.GetData(lm.Key);
                lDetailsWon.Add(lData.Details);
            }

            var lGenres = DataHolder.TradingCards.GetGenresOf(lDetailsWon);
            foreach (var lGenre in lGenres)
            {
                var lIds = DataHolder.TradingCards.GetTradingCardIdsForFamilies(lGenre.Creatures);

                var lGenreGain = new EndOfGameGains();
                var lRemainingCard = new List<TradingCardId>();
                foreach (var lKvp in gainRewards.TradingCard)
                {
                    if (lIds.Contains(lKvp.Key))
                    {
                        lGenreGain.TradingCard.Add(lKvp.Key, lKvp.Value);
                    }
                    else
                    {
                        lRemainingCard.Add(lKvp.Key);
                    }
                }

                foreach (var lKvp in lGenreGain.TradingCard)
                {
                    gainRewards.TradingCard.Remove(lKvp.Key);
                }

                //creating gain for groups
                var lGain = new EndOfGameGains();
                lGain.TradingCard = lGenreGain.TradingCard;
                //We want only one list here. so we exchange fragments
                while (lGenreGain.FragmentsWon.Count > 0)
                {
                    var lTcId = lGenreGain.FragmentsWon.Keys[0];
                    lGain.AddFragments(lTcId, lGenreGain.RemoveFragments(lTcId));
                }

                lGain.NeedLegendaryUnlockConfirm = lGenreGain.NeedLegendaryUnlockConfirm;
                lGain.CollectionLevelUp = lGenreGain.CollectionLevelUp;
                lGain.RankLevelUp = lGenreGain.RankLevelUp;
                lGain.FullUnlockTarget = lGenreGain.FullUnlockTarget;
                lGain.OmgRank = lGenreGain.OmgRank;
                lGain.DungeonQuest = lGenreGain.DungeonQuest;

                var lReward = AddRewardUI(CardRewardUI, newList);
                yield return StartCoroutine(lReward.setInfo(lGain));

                newList = false;
            }

            //Remaining fragments:
            var lCards = new List<TradingCardId>(gainRewards.FragmentsWon.Keys);
            foreach (var lKvp in lCards)
            {
                var lAmount = gainRewards.FragmentsWon[lKvp];
                gainRewards.FragmentsWon.Remove(lKvp);

                var lReward = AddRewardUI(FragmentRewardUI);
                yield return StartCoroutine(lReward.setInfo(lKvp, lAmount));
            }
        }
        else if (group == RewardGroup.SEPARATE_ALL)
        {
            foreach (var lCard in gainRewards.TradingCard)
            {
                var lData = DataHolder.TradingCards.GetData(lCard.Key);

                var lGain = new EndOfGameGains();
                lGain.TradingCard.Add(lCard.Key, lCard.Value);

                var lRewardCard = AddRewardUI(CardRewardUI, newList);
                yield return StartCoroutine(lRewardCard.setInfo(lGain));
                newList = false;
            }

            foreach (var lFrag in gainRewards.FragmentsWon)
            {
                var lData = DataHolder.TradingCards.GetData(lFrag.Key);

                var lRewardFrag = AddRewardUI(FragmentRewardUI);
                yield return StartCoroutine(lRewardFrag.setInfo(lData.Id, lFrag.Value));
            }
        }
        else
        {
            var lReward2 = AddRewardUI(CardRewardUI, newList);
            yield return StartCoroutine(lReward2.setInfo(gainRewards));
        }
    }


    /// <summary>
    /// Add the evolutive cards gain into the modifications list
    /// </summary>
    /// <param name="modifications">The evalutives cards modifications to add</param>
    private IEnumerator AddAllEvolutiveCardsPostRewards(EvolutiveCardsModifications modifications)
    {
        if (modifications != null)
        {
            foreach (var gain in modifications.GainsForOfferings)
            {
                var ecCard = AddRewardUI(OfferingRewardUI, true);
                // modifications.Count is passed as the level argument.
                yield return ecCard.setInfo(gain.Offering, gain.EvolutiveCardAsset, modifications.Count);
            }
            foreach (var cardGain in modifications.GainsForTradingCards)
            {
                var ecCard = AddRewardUI(EvolutiveCardCardRewardUI, true);
                yield return ecCard.setInfo(cardGain);
            }
        }   
    }

    /// <summary>
    /// Add a reward to the animation list.
    /// </summary>
    /// <param name="prefab"> The item added</param>
    /// <param name="newList"> if true create a new list</param>
    private T AddRewardUI<T>(T prefab, bool newList = false) where T : AbstractRewardUI
    {
        // Appends to the last page while it has room. For example, with a maximum of 4 and 3 items
        // on the last page, the next item joins it and the one after that starts a new page.
        var lListIndex = -1;

        if (!newList && m_rewards.Count != 0 && m_rewards[m_rewards.Count - 1].Count < m_maxDisplayRewards)
        {
            lListIndex = m_rewards.Count - 1;
        }


        if (lListIndex < 0)
        {
            m_rewards.Add(new List<AbstractRewardUI>());
            lListIndex = m_rewards.Count - 1;
        }


        // Each reward is a new instance that stays hidden and non-interactable until its page is
        // shown.
        var result = MonoBehaviour.Instantiate(prefab);
        result.transform.SetParent(m_rewardLayout, false);
        result.gameObject.SetActive(false);
        result.Interactable = false;


        m_rewards[lListIndex].Add(result);

        return result;
    }

    /// <summary>
    /// Called by animation to show the current list of rewards.
    /// </summary>
    [UsedImplicitly]
    private void showReward()
    {
        // Invoked from an animation event; it is ignored unless the menu is opening.
        if (CurrentState != State.OPENING)
        {
            return;
        }

        if (m_currentRewardsListIndex < m_rewards.Count)
        {
            m_showRewardCoroutine = StartCoroutine(showRewardsCoroutine(m_rewards[m_currentRewardsListIndex]));
        }
        else
        {
            Debug.LogError("[RewardUI.showReward] no reward to display");
        }
    }

    private IEnumerator closeBeforeShowingCoroutine()
    {
        yield return CloseCoroutine();
        Open();
    }

    private IEnumerator showRewardsCoroutine(List<AbstractRewardUI> rewards)
    {
        // Closes every reward still visible on any page before the new page appears, waiting
        // m_closeDelay between each.
        for (var i = 0; i < m_rewards.Count; i++)
        {
            for (var j = 0; j < m_rewards[i].Count; j++)
            {
                var lReward = m_rewards[i][j];

                if (lReward.gameObject.activeInHierarchy)
                {
                    lReward.Close();
                    yield return new WaitForSeconds(m_closeDelay);
                }
            }
        }

        yield return null;

        // A page with a single reward uses the long text.
        var lFullText = rewards.Count < 2;
        // Centers the row on its origin. For example, with 3 rewards and a spacing of 100 the
        // offsets are -100, 0 and 100.
        var lStartPos = -m_spaceBetweenRewards * (rewards.Count - 1) * 0.5f;

        for (var i = 0; i < rewards.Count; i++)
        {
            rewards[i].FullText = lFullText;
            
            rewards[i].gameObject.SetActive(true);
            rewards[i].Open();

            // The offset is added to the current position, so a page shown twice is shifted again.
            rewards[i].transform.localPosition += new Vector3(lStartPos, 0, 0);
            lStartPos += m_spaceBetweenRewards;

            yield return new WaitForSeconds(m_openDelay);
        }
    }

    #endregion

    #region AnimatedMenu

    public override void Open()
    {
        base.Open();

        // The listener is removed before it is added so that reopening does not register it twice.
        m_continueButton.onClick.RemoveListener(onContinueClick);
        m_continueButton.onClick.AddListener(onContinueClick);

        ShortcutManager.Register(Shortcut.Submit, OnShortcutTriggered);
    }

    public override void Close()
    {
        ShortcutManager.Unregister(Shortcut.Submit, OnShortcutTriggered);

        for (int i = 0; i < m_rewards.Count; ++i)
        {
            for (int j = 0; j < m_rewards[i].Count; ++j)
            {
                if (m_rewards[i][j].gameObject.activeInHierarchy)
                {
                    m_rewards[i][j].Close();
                }
            }
        }

        base.Close();
    }

    /// <summary>
    /// Hides all rewards once the close animation ends, so a reopen shows only the current page.
    /// </summary>
    public override void OnCloseAnimationComplete()
    {
        base.OnCloseAnimationComplete();

        for (int i = 0; i < m_rewards.Count; ++i)
        {
            for (int j = 0; j < m_rewards[i].Count; ++j)
            {
                m_rewards[i][j].gameObject.SetActive(false);
            }
        }
    }

    private bool OnShortcutTriggered(Shortcut shortcut)
    {
        onContinueClick();
        return true;
    }

    #endregion

    private enum RewardGroup
    {
        NONE,
        GROUP_BY_GENRE,
        SEPARATE_ALL
    }
}
