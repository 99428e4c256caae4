/*
 * Reward window that lays its gains out as a series of pages. setInfo goes through the gains in a
 * fixed order and instantiates one prefab per reward. Each reward is put in m_rewards, a list of
 * pages that each hold at most m_maxDisplayRewards items; some rewards always start a new page.
 * The opening animation calls showReward, which shows page 0. Each continue, from the button or
 * the submit shortcut, moves to the next page, either in place or by closing and reopening the
 * whole window. Past the last page the window raises OnContinueClick, which its owner waits for.
 */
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

public class RewardUI : AnimatedMenu
{
    /// <summary>
    /// Default page size, which setInfo may override through forcedDisplayRewards.
    /// </summary>
    public const int MAX_DISPLAYED_REWARDS = 4;

    /// <summary>
    /// Every reward prefab property below loads from this bundle.
    /// </summary>
    private const string RewardBundle = "ui/menus/rewardui";

    /// <summary>
    /// Event launch when player wants to go the next state.
    /// </summary>
    public event Action OnContinueClick;

    #region fields

    /// <summary>
    /// Delay after each item of a page opens, so a page's items appear one after another.
    /// </summary>
    [SerializeField]
    [Header("Anim")]
    private float m_openDelay = 0.1f;

    /// <summary>
    /// Delay after each item closes when a page is replaced in place.
    /// </summary>
    [SerializeField]
    private float m_closeDelay = 0.1f;

    [SerializeField]
    private Button m_continueButton;

    /// <summary>
    /// Parent of every instantiated reward; the page offsets are added to the items' local
    /// positions under it.
    /// </summary>
    [SerializeField]
    private Transform m_rewardLayout;

    [SerializeField]
    private Transform m_rewardDummyBasePosition;
    [SerializeField]
    private Transform m_rewardDummyQuestPosition;

    /// <summary>
    /// Handed with m_background to the rank page, which changes them itself.
    /// </summary>
    [SerializeField]
    private GameObject m_rain;

    [SerializeField]
    private Image m_background;

    /// <summary>
    /// Horizontal distance between the centres of items on the same page.
    /// </summary>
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

    /// <summary>
    /// Kept so that moving to another page stops the previous page's animation before starting the
    /// next one.
    /// </summary>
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

    /// <summary>
    /// Each of these properties calls LoadImmediate on every read; AddRewardUI instantiates
    /// whatever is returned, so the loaded prefab itself is never shown.
    /// </summary>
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
    /// The index is moved on before the check. With three pages, the first two presses show pages 1
    /// and 2, and the third makes the index 3, which raises OnContinueClick. Any later press raises
    /// the event again.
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

            // In place, showRewardsCoroutine closes whatever is active and then opens the new
            // page.
            if (!m_closeBetweenList)
            {
                m_showRewardCoroutine = StartCoroutine(showRewardsCoroutine(m_rewards[m_currentRewardsListIndex]));
            }
            else
            {
                // Closing and reopening replays the opening animation, whose showReward call then
                // shows the page at the new index.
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
        // Order of the pages: kamas and wheel tokens, daily wins, cards and fragments, evolutive
        // cards, season level, rank, gods with their decks, other decks, card backs,
        // customisations, and boosters.
        var lHasDailyWins = gainRewards.DailyWins != null;

        m_maxDisplayRewards = forcedDisplayRewards;
        m_closeBetweenList = forceCloseBetweenList;

        if (playerQuest != null)
        {
            m_challenge.setInfo(playerQuest, false);
        }
        else
        {
            // Without a quest the challenge panel is hidden.
            m_challenge.gameObject.SetActive(false);
        }

        m_continueButton.gameObject.SetActive(true);

        // Kamas and wheel tokens share the current page when it has room.
        if (gainRewards.Kamas > 0)
        {
            var reward = AddRewardUI(KamaRewardUI);
            yield return reward.setInfo(gainRewards.Kamas);
        }

        if (gainRewards.WheelToken > 0)
        {
            var rtoken = AddRewardUI(WheelTokenRewardUI);
            yield return rtoken.setInfo(gainRewards.WheelToken);
        }

        if (lHasDailyWins)
        {
            // Daily wins always start a page of their own.
            var kamaReward = AddRewardUI(VictoryKamaRewardUI, true);
            yield return kamaReward.setInfo(gainRewards.DailyWins.Kamas, gainRewards.DailyWins.WinCount, gainRewards.DailyWins.WinCountMax);
        }

        // When the close-between-pages mode is forced, the cards also start on a new page.
        yield return StartCoroutine(AddRewardUIs(gainRewards, forceCloseBetweenList));

        if (gainRewards.EvolutiveCards != null)
        {
            // The xp page (one card alone, or the list) comes first; gains limited to offerings
            // show only what the levels unlocked, as EndOfGameGains.HasEvolutiveCardReward counts.
            if (!gainRewards.OnlyUseForOfferings && gainRewards.EvolutiveCards.Count == 1)
            {
                var xpReward = AddRewardUI(SingleEvolutiveCardRewardUI, true);
                yield return xpReward.SetEvolutiveCard(gainRewards.EvolutiveCards);
            }
            else if (!gainRewards.OnlyUseForOfferings && gainRewards.EvolutiveCards.Count > 1)
            {
                var xpReward = AddRewardUI(MultipleEvolutiveCardRewardUI, true);
                yield return xpReward.SetEvolutiveCard(gainRewards.EvolutiveCards);
            }
            // Runs after the experience page even for gains limited to offerings, and each
            // unlocked offering or card gets its own page.
            yield return StartCoroutine(AddAllEvolutiveCardsPostRewards(gainRewards.EvolutiveCards));
        }

        if (gainRewards.HasEndOfSeasonLevel)
        {
            var reward = AddRewardUI(UpdatedSeasonRewardUI, true);
            yield return reward.setInfo(gainRewards.EndOfSeasonLevel, true);
        }

        // The rank page uses this window's rain and background; as the first page it sets the
        // defeat colours at once.
        if (gainRewards.HasRank)
        {
            var lFirst = m_rewards.Count == 0;
            var reward = AddRewardUI(LevelRewardUI, true);
            // A missing fight result is passed on as a default EndFight.
            reward.setInfo(m_rain, m_background, gainRewards, endFight.GetValueOrDefault(), lFirst);
        }

        // A god's deck follows the god on the same page when it has room; Find takes the first
        // unlocked deck of that god.
        foreach (var god in gainRewards.GodsUnlocked)
        {
            var reward = AddRewardUI(GodUnlockRewardUI, true);
            yield return reward.setInfo(god);

            var tDeckGain = gainRewards.DecksUnlocked.Find(d => d.God == god);

            if (tDeckGain != null)
            {
                var tReward = AddRewardUI(DeckUnlockRewardUI);
                yield return tReward.setInfo(tDeckGain);
            }
        }

        // Decks of no unlocked god get a page of their own.
        foreach (var deck in gainRewards.DecksUnlocked)
        {
            if (!gainRewards.GodsUnlocked.Contains(deck.God))
            {
                var tReward = AddRewardUI(DeckUnlockRewardUI, true);
                yield return tReward.setInfo(deck);
            }
        }

        // Card backs and customisations join the current page while it has room; each booster
        // below starts a new one.
        foreach (var cardBackId in gainRewards.CardBacks)
        {
            var reward = AddRewardUI(CardBackRewardUI);
            yield return reward.setInfo(cardBackId);
        }

        foreach (var customisationId in gainRewards.Customisations)
        {
            var reward = AddRewardUI(CustomisationRewardUI);
            yield return reward.setInfo(customisationId);
        }

        foreach (var booster in gainRewards.Boosters)
        {
            var reward = AddRewardUI(BoosterRewardUI, true);
            yield return reward.setInfo(booster.Key, booster.Value);
        }
    }

    /// <summary>
    /// Add to one of the existing list of display the new reward. if possible
    /// </summary>
    private IEnumerator AddRewardUIs(EndOfGameGains gainRewards, bool newList, RewardGroup group = RewardGroup.NONE)
    {
        // One card reward per card with its count; only the first may start a new page. The
        // fragments follow the cards.
        foreach (var lCard in gainRewards.Cards)
        {
            // Only the first card takes the caller's newList; the ones after it fill the current
            // page.
            var lRewardCard = AddRewardUI(CardRewardUI, newList);
            yield return StartCoroutine(lRewardCard.setInfo(lCard.Key, lCard.Value));
            newList = false;
        }

        if (gainRewards.HasFragment)
        {
            // All fragments go into one item, which joins the current page or opens a new one when
            // it is full.
            var lRewardFrag = AddRewardUI(FragmentRewardUI);
            yield return StartCoroutine(lRewardFrag.setInfo(gainRewards.Fragments));
        }
    }


    /// <summary>
    /// Add the evolutive cards gain into the modifications list
    /// </summary>
    /// <param name="modifications">The evalutives cards modifications to add</param>
    private IEnumerator AddAllEvolutiveCardsPostRewards(EvolutiveCardsModifications modifications)
    {
        // A null set of modifications adds nothing.
        if (modifications != null)
        {
            foreach (var gain in modifications.UnlockedOfferings)
            {
                var ecCard = AddRewardUI(OfferingRewardUI, true);
                yield return ecCard.setInfo(gain.Data, gain.EvolutiveCard, gain.Level);
            }
            foreach (var cardGain in modifications.UnlockedTradingCardIds)
            {
                var ecCard = AddRewardUI(EvolutiveCardCardRewardUI, true);
                yield return ecCard.setInfo(cardGain.Data, 1, cardGain.EvolutiveCard, cardGain.Level);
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
        // Reuses the last page only when newList is false and that page has fewer than
        // m_maxDisplayRewards items. For example, with a size of 4, kamas and tokens fill page 0
        // up to 2, and daily wins open page 1. Three cards then fill page 1 up to 4, so the
        // fragments open page 2.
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


        // The copy starts inactive and non-interactable under the layout, and showRewardsCoroutine
        // turns it on when its page comes up.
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
        // Ignored unless the window is opening, so the animation cannot show a page at any other
        // time.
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

    /// <summary>
    /// Waits for the whole close animation to end before opening again.
    /// </summary>
    private IEnumerator closeBeforeShowingCoroutine()
    {
        yield return CloseCoroutine();
        Open();
    }

    /// <summary>
    /// Every active item of any page is closed first, with m_closeDelay after each one. A frame
    /// then passes before the target page opens.
    /// </summary>
    private IEnumerator showRewardsCoroutine(List<AbstractRewardUI> rewards)
    {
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

        // A single item on a page gets FullText; pages of two or more do not.
        var lFullText = rewards.Count < 2;
        // The items are centred on the layout. With a spacing of 200 and 3 items, the start is
        // -200, and the offsets are -200, 0 and +200.
        var lStartPos = -m_spaceBetweenRewards * (rewards.Count - 1) * 0.5f;

        for (var i = 0; i < rewards.Count; i++)
        {
            rewards[i].FullText = lFullText;
            
            rewards[i].gameObject.SetActive(true);
            rewards[i].Open();

            // The offset is added to the item's current local position rather than replacing it.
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

        // Removing the listener before adding it keeps a single listener when the window opens
        // again between pages.
        m_continueButton.onClick.RemoveListener(onContinueClick);
        m_continueButton.onClick.AddListener(onContinueClick);

        // Submit acts like the continue button while the window is open.
        ShortcutManager.Register(Shortcut.Submit, OnShortcutTriggered);
    }

    public override void Close()
    {
        // The shortcut is removed first, so submit cannot move on while the window is closing.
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
    /// Every item is turned off once the window has closed, so a reopened window starts with
    /// nothing shown until a page opens.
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

    /// <summary>
    /// Returns true for every submit it receives.
    /// </summary>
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
