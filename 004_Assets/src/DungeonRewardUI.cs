/*
 * Drives the end-of-dungeon reward screen. setInfo runs setInfoCoroutine on GameSingleton, which
 * loads the reward UI bundle, sets the title and dofus texts, and shows one dofus slot per
 * dofusMax, cloning the first slot when too few exist. It then rebuilds one chest per chest entry
 * that has a reward and leaves the chests locked. showReward, which acts only while the menu is
 * opening, schedules dofus ticks and crosses, then staggered chest reveals, then unlocks the
 * chests. Opening every chest swaps the description for Continue, which, like the Submit shortcut,
 * raises OnContinueClick. A card reward from the selected room can pop up a delayed card feedback
 * panel.
 */
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using JetBrains.Annotations;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

// Manage the end of dungeon reward ui
public class DungeonRewardUI : AnimatedMenu
{
    [SerializeField] private Button m_continueButton;
    /// <summary>
    /// Scene slots for dofus; the list grows at runtime with clones of element 0, so it must hold
    /// at least one entry.
    /// </summary>
    [SerializeField] private List<DungeonRewardDofus> m_dofusReward;
    [SerializeField] private Text m_titleText;
    [SerializeField] private Text m_dofusCountText;
    [SerializeField] private DungeonRewardCardFeedback m_cardFeedback;

    [Header("Resources")]
    [SerializeField] private DungeonRewardChest m_chestPrefabGold;
    [SerializeField] private DungeonRewardChest m_chestPrefabSilver;
    [SerializeField] private RewardsAssets m_rewardsAssets;
    [Header("Anim")]
    [SerializeField] private float m_dofusRevealDelay = 0.2f;
    [SerializeField] private float m_dofusRevealStep = 0.1f;

    [SerializeField] private CanvasGroup m_continueCanvasGroup;
    [SerializeField] private CanvasGroup m_descriptionCanvasGroup;
    /// <summary>
    /// The chest delay is added after the last dofus reveal; the step spaces the chests apart.
    /// </summary>
    [SerializeField] private float m_chestRevealDelay = 0.2f;
    [SerializeField] private float m_chestRevealStep = 0.1f;
    [SerializeField, HideInInspector] private UnityEvent OnDofusTick1Sound;
    [SerializeField, HideInInspector] private UnityEvent OnDofusTick2Sound;
    [SerializeField, HideInInspector] private UnityEvent OnDofusTick3Sound;
    [SerializeField, HideInInspector] private UnityEvent OnDofusTick4Sound;
    [SerializeField, HideInInspector] private UnityEvent OnDofusTick5Sound;
    [SerializeField, HideInInspector] private UnityEvent OnDofusCrossSound;
    [SerializeField, HideInInspector] private UnityEvent OnDofusAppearSound;
    /// <summary>
    /// Delay from a card reveal to opening the feedback panel; the close delay is counted from the
    /// panel's open completion.
    /// </summary>
    [SerializeField] private float m_openCardFeedbackDelay = 2f;
    [SerializeField] private float m_closeCardFeedbackDelay = 2f;

    /// <summary>
    /// The coroutine runs on GameSingleton rather than on this component, so it is stopped by hand
    /// in OnDestroy and in setInfo.
    /// </summary>
    private Coroutine m_setInfoCorutine = null;
    private List<DungeonRewardChest> m_chestReward = new List<DungeonRewardChest>();
    private int m_openedChestCount = 0;
    /// <summary>
    /// Slots below this index get a tick and the rest get a cross.
    /// </summary>
    private int m_dofusLeft;
    private int m_dofusMax; // So that we can set a fake number of dofus.
    /// <summary>
    /// Filled in Awake; PlayDofusTick uses the slot index to pick the sound.
    /// </summary>
    private readonly UnityEvent[] m_tickEvents = new UnityEvent[5]; // Length based on the max dofus count of characters

    public Action OnContinueClick;
    
    #region Unity callbacks

    public void OnDestroy()
    {
        // Without this the coroutine, which is owned by GameSingleton, would keep running against
        // a destroyed menu.
        if (m_setInfoCorutine != null)
        {
            GameSingleton.Instance.StopCoroutine(m_setInfoCorutine);
            m_setInfoCorutine = null;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        
        // Hidden so that only the instantiated clones show.
        m_chestPrefabGold.gameObject.SetActive(false);
        m_chestPrefabSilver.gameObject.SetActive(false);

        m_tickEvents[0] = OnDofusTick1Sound;
        m_tickEvents[1] = OnDofusTick2Sound;
        m_tickEvents[2] = OnDofusTick3Sound;
        m_tickEvents[3] = OnDofusTick4Sound;
        m_tickEvents[4] = OnDofusTick5Sound;
    }

    public void Start()
    {
        m_cardFeedback.gameObject.SetActive(false);
    }
    
    #endregion
    
    public override void Open()
    {
        base.Open();
        
        // Added on each Open and removed in Close, which keeps one subscription per open cycle.
        m_continueButton.onClick.AddListener(OnContinueClicked);
        
        ShortcutManager.Register(Shortcut.Submit, OnShortcutTriggered);
    }

    public override void Close()
    {
        base.Close();
        
        for (int i = 0; i < m_chestReward.Count; i++)
        {
            // Chests are hidden at once; their reward objects are destroyed in
            // OnCloseAnimationComplete, after the close animation.
            m_chestReward[i].Hide();
        }
        
        m_continueButton.onClick.RemoveListener(OnContinueClicked);
        
        ShortcutManager.Unregister(Shortcut.Submit, OnShortcutTriggered);
    }

    public override void OnCloseAnimationComplete()
    {
        base.OnCloseAnimationComplete();

        for (int i = 0; i < m_chestReward.Count; i++)
        {
            if (m_chestReward[i].Reward != null)
            {
                // Only reward objects are destroyed here; the chest objects stay until the next
                // setInfo clears them.
                Destroy(m_chestReward[i].Reward.gameObject);
            }
        }
    }

    #region Event Handlers

    private void OnContinueClicked()
    {
        OnContinueClick.SafeInvoke();
    }

    private bool OnShortcutTriggered(Shortcut shortcut)
    {
        // Continue is forwarded only when the button is active and enabled; the method returns
        // true either way.
        if (m_continueButton.isActiveAndEnabled)
        {
            OnContinueClicked();
        }

        return true;
    }

    #endregion

    // =================================================================================================================
    
    public void setInfo(DungeonRewardsEvent evt, int dofusMax, Action OnFinished)
    {
        // Stops a previous run so that two coroutines never build chests together.
        if (m_setInfoCorutine != null)
        {
            GameSingleton.Instance.StopCoroutine(m_setInfoCorutine);
            m_setInfoCorutine = null;
        }

        m_setInfoCorutine = GameSingleton.Instance.StartCoroutine(setInfoCoroutine(evt, dofusMax, OnFinished));
    }

    public IEnumerator setInfoCoroutine(DungeonRewardsEvent evt, int dofusMax, Action OnFinished = null)
    {
        // ensure required asset bundle is loaded
        yield return AssetBundleManager.LoadAssetBundle("ui/menus/rewardui", true);

        // Cancels tweens tied to this gameObject, such as the continue fade from a previous run.
        LeanTween.cancel(this.gameObject);

        // For example, dofusMax 5 with 2 destroyed gives 3 left: slots 0 to 2 tick and slots 3 and
        // 4 cross.
        m_dofusLeft = (dofusMax - evt.OwnDofusDestroyed);
        m_dofusMax = dofusMax;
        m_openedChestCount = 0;

        //set title and message
        m_titleText.text = GameSingleton.GetText(evt.Victory ? i18nTextKey.DUNGEON_REWARDS_TITLE_VICTORY : i18nTextKey.DUNGEON_REWARDS_TITLE_DEFEAT);
        // The defeat text takes no count.
        m_dofusCountText.text = (evt.Victory)
            ? GameSingleton.GetText(i18nTextKey.DUNGEON_REWARDS_DOFUS_COUNT_VICTORY, m_dofusLeft)
            : GameSingleton.GetText(i18nTextKey.DUNGEON_REWARDS_DOFUS_COUNT_DEFEAT);

        m_continueCanvasGroup.gameObject.SetActive(false);
        m_continueCanvasGroup.alpha = 0;

        m_descriptionCanvasGroup.gameObject.SetActive(true);
        m_descriptionCanvasGroup.alpha = 1;

        //set dofus state
        for (var i = 0; i < m_dofusMax; i++)
        {
            if (i >= m_dofusReward.Count) // If more dofus than are actually registered, create new an instance of one.
            {
                // Clones the first slot and keeps the clone in the same parent, so layout groups
                // place it alongside the others.
                var dofusPrefab = m_dofusReward[0];
                var newDofus = Instantiate(dofusPrefab);
                newDofus.transform.SetParent(dofusPrefab.transform.parent, false);
                
                m_dofusReward.Add(newDofus);
            }

            m_dofusReward[i].gameObject.SetActive(true);
        }
        
        for (var i = m_dofusMax; i < m_dofusReward.Count; i++) // Disable some elements just in case.
        {
            m_dofusReward[i].gameObject.SetActive(false);
        }

        //clear chest state
        for (int i = 0; i < m_chestReward.Count; i++)
        {
            if(m_chestReward[i] != null)
                Destroy(m_chestReward[i].gameObject);
        }

        m_chestReward.Clear();

        //set chest state
        for (int i = 0; i < evt.ChestsCount; i++)
        {
            // One builder per chest; the yield waits until its reward UI is set up.
            RewardsUIBuilder rewardUIbuilder = new RewardsUIBuilder();
            yield return rewardUIbuilder.initAndSetupRewards(evt.ChestsList[i].Reward, m_rewardsAssets);

            var rewardList = rewardUIbuilder.m_rewards;

            // This only logs. A chest with an empty list is skipped, as it has no reward to show.
            if (rewardList.Count > 1 || rewardList.Count == 0)
            {
                Debug.LogError("[DungeonRewardUI] wrong reward number : " + rewardList.Count + " should be one");
            }

            if (rewardList.Count == 0)
            {
                continue;
            }

            // Any chest type other than GOLD uses the silver template.
            DungeonRewardChest chestPrefab = getChestPrefab(evt.ChestsList[i].ChestType);

            DungeonRewardChest chest = Instantiate(chestPrefab);
            chest.transform.SetParent(chestPrefab.transform.parent, false);

            chest.setInfo(evt.ChestsList[i], rewardList[0]);
            chest.gameObject.SetActive(true);
            // These handlers drive the opened-chest count and the card feedback check.
            chest.OnClick += OnChestClick;
            chest.OnRewardRevealed += OnRewardRevealed;

            m_chestReward.Add(chest);
        }

        // Chests stay locked until showReward's reveal schedule ends.
        setChestInteractable(false);
        
        // close required asset bundle
        if (AssetBundleManager.GetAssetBundle("ui/menus/rewardui") != null)
        {
             //if asset bundle was loaded earlier, we don't want to unload references only.
             //the only remaining refence count is this open so the asset bundle will be unload, references and loaded catalog,
             //which is def'nt what we need. GameObject are going to stay a little longer in the memory...
            AssetBundleManager.UnloadAssetBundle("ui/menus/rewardui", false, true);
        }
        
        // Called only after every chest is built; clearing the handle afterwards stops OnDestroy
        // and setInfo from stopping a finished coroutine.
        OnFinished.SafeInvoke();

        m_setInfoCorutine = null;
        yield break;
    }
    
    void setChestInteractable(bool value)
    {
        for (int i = 0; i < m_chestReward.Count; i++)
        {
            m_chestReward[i].Interactable = value;
        }
    }
    
    private void OnChestClick(DungeonRewardChest chest)
    {
        // Ignores clicks once every chest has been opened.
        if (m_openedChestCount >= m_chestReward.Count)
            return;
        
        chest.Interactable = false;
        chest.Explode();
        m_openedChestCount++;
        
        // For example, with 3 chests the third click starts the swap to the Continue button.
        if (m_openedChestCount >= m_chestReward.Count)
        {
            transitionToContinueButton();
        }
    }

    private void OnRewardRevealed(DungeonRewardChest chest)
    {
        // Only card rewards can trigger the feedback panel.
        if (!(chest.Reward is CardRewardUI))
            return;

        DungeonRoomData selectedRoom = OmgMain.PlayerProfile.DungeonStateModel.GetSelectedRoom().Data;
        TradingCardId rewardedCard = (chest.Reward as CardRewardUI).TradingCradId;

        if(selectedRoom.TradingCards.Contains(rewardedCard))
        {
            int cardCount = OmgMain.PlayerProfile.GetCardCount(rewardedCard);
            int maxCardCount = OmgMain.PlayerProfile.DungeonStateModel.GetMaxCardCountFor(rewardedCard);
            
            // Feedback shows only for a card that belongs to the selected room and whose count is
            // at most the max; with max 3, counts 0 to 3 show it.
            if (cardCount <= maxCardCount)
            {
                m_cardFeedback.setInfo(selectedRoom, rewardedCard);
                // Removed again in OnCardFeedbackOpenComplete, so each open schedules exactly one
                // close.
                m_cardFeedback.OnOpenComplete += OnCardFeedbackOpenComplete;
                
                LeanTween.delayedCall(m_openCardFeedbackDelay, m_cardFeedback.Open);
            }
        }
    }

    private void OnCardFeedbackOpenComplete()
    {
        m_cardFeedback.OnOpenComplete -= OnCardFeedbackOpenComplete;

        LeanTween.delayedCall(m_closeCardFeedbackDelay, m_cardFeedback.Close);
    }

    private void transitionToContinueButton()
    {
        m_continueCanvasGroup.gameObject.SetActive(true);
        
        // A 0.2-second cross-fade brings Continue in as the description fades out; the description
        // is disabled once the fade completes.
        LeanTween.value(this.gameObject, a =>
        {
            m_continueCanvasGroup.alpha = a;
            m_descriptionCanvasGroup.alpha = 1 - a;
        }, 0f, 1f, 0.2f).setOnComplete(() =>
        {
            m_descriptionCanvasGroup.gameObject.SetActive(false);
        });
    }

    private void ShowDofus()
    {
        for (var i = 0; i < m_dofusMax; i++)
        {
            m_dofusReward[i].PlayShowAnim();
        }

        OnDofusAppearSound.SafeInvoke();
    }

    /// <summary>
    /// Schedules each slot at delay + i * step and returns the time of the last one; with delay
    /// 0.2, step 0.1 and 5 slots the calls land at 0.2 to 0.6 and it returns 0.6.
    /// </summary>
    private float RevealDofusState(float delay, float step)
    {
        for (var i = 0; i < m_dofusMax; i++)
        {
            var index = i; // Need a new variable because of the closure below.
            var localDelay = delay + i * step;
            
            if (i < m_dofusLeft)
            {
                LeanTween.delayedCall(localDelay, () => PlayDofusTick(index));
            }
            else
            {
                LeanTween.delayedCall(localDelay, () => PlayDofusCross(index));
            }
        }
        
        // With zero slots this returns delay minus step.
        return delay + (m_dofusMax - 1) * step;
    }
    
    private void PlayDofusTick(int index)
    {
        m_tickEvents[index].SafeInvoke();
        m_dofusReward[index].PlayTickAnim();
    }
    
    private void PlayDofusCross(int index)
    {
        OnDofusCrossSound.SafeInvoke();
        m_dofusReward[index].PlayCrossAnim();
    }

    /// <returns>The delay of the last chest reveal</returns>
    private float RevealChest(float delay, float step)
    {
        // Each chest's Show is scheduled at delay + i * step; with 0.8 and 0.1 and three chests
        // the calls land at 0.8, 0.9 and 1.0, and 1.0 is returned.
        for (int i = 0; i < m_chestReward.Count; i++)
        {
            var localDelay = delay + i * step;
            LeanTween.delayedCall(localDelay, m_chestReward[i].Show);
        }
        return delay + (m_chestReward.Count - 1) * step;
    }

    [UsedImplicitly]
    void showReward()
    {
        // Outside the OPENING state nothing is revealed, and the chests stay locked.
        if (CurrentState != AnimatedMenu.State.OPENING) return;
        
        // Dofus reveal sequence
        ShowDofus();
        var dofusRevealEnd = RevealDofusState(m_dofusRevealDelay, m_dofusRevealStep);
            
        // Chest sequential reveal
        var chestRevealEnd = RevealChest(dofusRevealEnd + m_chestRevealDelay, m_chestRevealStep);
        // With the defaults and 5 dofus slots, the dofus reveal ends at 0.6, the chests start at
        // 0.8, and with 3 chests they unlock at 1.0.
        LeanTween.delayedCall(chestRevealEnd, () => setChestInteractable(true));
    }

    /// <summary>
    /// SILVER and any unknown type both map to the silver template.
    /// </summary>
    private DungeonRewardChest getChestPrefab(DungeonRewardsEvent.Types.ChestType chestType)
    {
        switch(chestType)
        {
            case DungeonRewardsEvent.Types.ChestType.GOLD:
                return m_chestPrefabGold;

            case DungeonRewardsEvent.Types.ChestType.SILVER:
            default:
                return m_chestPrefabSilver;
        }
    }
}
