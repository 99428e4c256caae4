/*
 * Drives a prize wheel menu through a request, spin and reward cycle. Play freezes the buttons,
 * raises OnKrosmicWheelRun and starts a ten-second timeout. Run or DisplayNotEnoughToken then
 * stops that timeout and fires the Spin or NotEnoughToken animator trigger. Run stores the reward,
 * which AdjustWheel turns into a wheel angle and DisplayRewards shows through a reusable helper.
 * The helper's close callback raises OnRewardClosed and unfreezes the menu. A three-step tutorial
 * hooks into the same buttons and into OnRewardClosed, and CleanTuto removes those hooks when the
 * menu closes.
 */
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.RewardPublicProtocol;
using Assets.Art.UI.NewUI.Code.Common;
using com.pelnerix.omg.data;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class KrosmicWheelUI : AnimatedMenu
{
    #region Events

    public event Action OnKrosmicWheelRun;
    /// <summary>
    /// Raised each time a shown reward is closed. The handler added in Awake closes the menu once
    /// the tutorial block is done and no tokens remain, and the tutorial adds Tutorial3 here for a
    /// single call.
    /// </summary>
    private event Action OnRewardClosed;

    #endregion

    [SerializeField]
    private Button m_backButton;

    [SerializeField]
    private Button m_backButtonMobile;

    [SerializeField]
    private Button m_background;

    [SerializeField]
    private Button m_playButton;

    [SerializeField]
    private Button m_tokenButton;

    [SerializeField]
    private Counter m_tokenCounter;

    [SerializeField]
    private RectTransform m_wheel;

    [HideInInspector]
    public UnityEvent OnTokenStartMoveSound;
    [HideInInspector]
    public UnityEvent OnTokenUnavailableSound;
    [HideInInspector]
    public UnityEvent OnTokenInsertSound;
    [HideInInspector]
    public UnityEvent OnWheelTwistEndSound;

    private Reward m_reward;
    /// <summary>
    /// Timeout coroutine started by Play, set back to null when Run or DisplayNotEnoughToken stops
    /// it.
    /// </summary>
    private Coroutine m_timeout;
    private RewardDisplayHelper m_rewardDisplay;

    /// <summary>
    /// The frozen state is read back from the play button alone. The setter also locks the currency
    /// counter and every other button, and runs the play button animator only when unfrozen with a
    /// nonzero token count.
    /// </summary>
    public bool Freezed
    {
        get
        {
            return !m_playButton.interactable;
        }
        set
        {
            UICreator.Instance.TopUI.CurrencyCount.Freeze = value;
            m_playButton.interactable = !value;
            m_playButton.animator.enabled = (!value && OmgMain.PlayerProfile.WheelTokens != 0);
            m_tokenButton.interactable = !value;
            m_backButton.interactable = !value;
            m_backButtonMobile.interactable = !value;
            m_background.interactable = !value;
        }
    }

    #region Unity method

    protected override void Awake()
    {
        base.Awake();

        if (PlayerPreferences.UseMobileUI)
        {
            m_backButton.gameObject.SetActive(false);
            m_backButtonMobile.gameObject.SetActive(true);
        }

        m_playButton.onClick.AddListener(Play);
        m_tokenButton.onClick.AddListener(Play);
        m_backButton.onClick.AddListener(() => Close());
        m_backButtonMobile.onClick.AddListener(() => Close());
        m_background.onClick.AddListener(() => Close());
        OnTokenCountUpdated();

        OnClose += new Action(CleanTuto);
        OnRewardClosed += () =>
        {
            if (OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.KrosmicWheel) && OmgMain.PlayerProfile.WheelTokens <= 0)
            {
                Close();
            }
        };
    }

    protected override void OnEnable()
    {
        ShortcutManager.Register(Shortcut.Cancel, CallShortCut);
    }

    protected override void OnDisable()
    {
        ShortcutManager.Unregister(Shortcut.Cancel, CallShortCut);
    }

    /// <summary>
    /// The cancel shortcut is ignored while frozen, matching the locked close buttons, and true is
    /// returned in both cases.
    /// </summary>
    private bool CallShortCut(Shortcut shortcut)
    {
        if (Freezed)
        {
            return true;
        }
        Close();
        return true;
    }

    private void OnDestroy()
    {
        if (m_rewardDisplay != null)
        {
            m_rewardDisplay.Dispose();
            m_rewardDisplay = null;
        }
    }

    #endregion

    #region Callback
    public void OnTokenCountUpdated()
    {
        m_tokenCounter.SetValue((int)OmgMain.PlayerProfile.WheelTokens);
    }
    #endregion

    private void Play()
    {
        Freezed = true;

        OnKrosmicWheelRun.SafeInvoke();
        m_timeout = StartCoroutine(Timeout());
    }

    /// <summary>
    /// If nothing stops this within ten seconds, an error popup is shown and the buttons are
    /// unlocked so the player can try again.
    /// </summary>
    private IEnumerator Timeout()
    {
        yield return new UnityEngine.WaitForSeconds(10);

        PopupInfoUI popup = PopupInfoUI.DisplayError(GameSingleton.GetText(i18nTextKey.KROSMIC_WHEEL_ERROR_TIMEOUT), 1);
        popup.setOnOkAction(popup.Close);

        Freezed = false;
    }

    /// <summary>
    /// Trigger "run" to animate the wheel, and display reward after the animation
    /// </summary>
    /// <param name="reward">The reward won</param>
    public void Run(Reward reward)
    {
        if (m_timeout != null)
        {
            StopCoroutine(m_timeout);
            m_timeout = null;
        }

        // Keeps the menu frozen through the spin; in this class, the close callback in
        // DisplayRewards is what clears it afterwards.
        Freezed = true;
        GetComponent<UnityEngine.Animator>().SetTrigger("Spin");
        m_reward = reward;
    }

    public void DisplayNotEnoughToken()
    {
        if (m_timeout != null)
        {
            StopCoroutine(m_timeout);
            m_timeout = null;
        }

        GetComponent<UnityEngine.Animator>().SetTrigger("NotEnoughToken");
        // No spin follows, so the buttons are unlocked right away.
        Freezed = false;
    }

    void AdjustWheel()
    {
        // Each slot is 30 degrees, so indexes 0 to 11 cover a full turn; index 4, for example,
        // turns the wheel to 120 degrees around z.
        m_wheel.localRotation = UnityEngine.Quaternion.Euler(0f, 0f, GetIndexForReward() * 30f);
    }

    /// <summary>
    /// The helper is created once, reused for later spins and disposed in OnDestroy.
    /// </summary>
    void DisplayRewards()
    {
        if (m_rewardDisplay == null)
        {
            m_rewardDisplay = new RewardDisplayHelper();
        }

        m_rewardDisplay.Execute(Assets.Code.Game.Quests.EndOfGamesHelper.CreateEndOfGameGains(m_reward), () =>
        {
            OnRewardClosed.SafeInvoke();
            Freezed = false;
        }, UICreator.CanvasLevel.Standard);
    }

    /// <summary>
    /// Kamas take precedence over a booster, and a booster over fragments. Each kind maps to fixed
    /// wheel slots, and one slot is picked at random when a kind has several. A booster of any
    /// other type falls through to the fragments check, and a reward with none of these throws.
    /// </summary>
    int GetIndexForReward()
    {
        if(m_reward.HasKamas)
        {
            return GetRandom(0, 2, 6, 8);
        }
        else if(m_reward.BoosterUUIDCount > 0)
        {
            var booster = GameSingleton.Instance.GetBooster(new BoosterId(m_reward.BoosterUUIDList[0]));

            switch(booster.Type)
            {
                case BoosterAsset.BoosterType.BRONZE:
                    return GetRandom(4, 9);

                case BoosterAsset.BoosterType.SILVER:
                    return GetRandom(3);

                case BoosterAsset.BoosterType.GOLD:
                    return GetRandom(11);
            }
        }

        if(m_reward.HasFragments)
        {
            return GetRandom(1, 5, 7, 10);
        }

        throw new System.ArgumentException("reward not handled");
    }

    static int GetRandom(params int[] indexes)
    {
        // Random.Range with int bounds excludes the maximum, so each given index is equally
        // likely; with a single index it is always returned.
        return indexes[UnityEngine.Random.Range(0, indexes.Length)];
    }

    #region Tutorial

    /// <summary>
    /// Tutorial2 is added alongside Play, so the first spin click both runs the wheel and advances
    /// the tutorial.
    /// </summary>
    public void Tutorial()
    {
        TutoTooltipUI.Display(
            GameSingleton.GetText(i18nTextKey.TUTO_STATE_KROSMIC_WHEEL_1), m_playButton.GetComponent<UnityEngine.RectTransform>(),
            new UnityEngine.Vector2(0.5f, 0f), new UnityEngine.Vector2(0f, 0f),
            false, null, null, TutoTooltipUI.Priority.NORMAL);
        m_playButton.onClick.AddListener(Tutorial2);
        m_tokenButton.onClick.AddListener(Tutorial2);
    }

    private void Tutorial2()
    {
        m_playButton.onClick.RemoveListener(Tutorial2);
        m_tokenButton.onClick.RemoveListener(Tutorial2);
        TutoTooltipUI.CloseCurrent(TutoTooltipUI.Priority.NORMAL, false);
        OnRewardClosed += Tutorial3;
    }

    /// <summary>
    /// Runs once, after the first reward shown during the tutorial is closed; this tooltip's
    /// callback unlocks the tutorial block.
    /// </summary>
    private void Tutorial3()
    {
        OnRewardClosed -= Tutorial3;
        TutoTooltipUI.Display(
            GameSingleton.GetText(i18nTextKey.TUTO_STATE_KROSMIC_WHEEL_2),
            GetComponent<UnityEngine.RectTransform>(),
            new UnityEngine.Vector2(0.5f, 0.5f), new UnityEngine.Vector2(0f, 0f), true,
            () =>
            {
                Assets.Code.Game.Main.TutoStates.TutoHelper.UnlockTutoBlock(TutorialBlock.KrosmicWheel);
            }, null, TutoTooltipUI.Priority.NORMAL);
    }

    /// <summary>
    /// Added to OnClose in Awake so that closing mid-tutorial leaves no tutorial listener or
    /// tooltip behind.
    /// </summary>
    private void CleanTuto()
    {
        m_playButton.onClick.RemoveListener(Tutorial2);
        m_tokenButton.onClick.RemoveListener(Tutorial2);
        OnRewardClosed -= Tutorial3;
        TutoTooltipUI.CloseCurrent(TutoTooltipUI.Priority.NORMAL, true);
    }

    #endregion

    #region Sounds

    void PlayTokenMoveSound()
    {
        OnTokenStartMoveSound.SafeInvoke();
    }

    void PlayTokenInsertSound()
    {
        OnTokenInsertSound.SafeInvoke();
    }

    void PlayTokenUnavailable()
    {
        OnTokenUnavailableSound.SafeInvoke();
    }

    void PlayWheelTwistEndSound()
    {
        OnWheelTwistEndSound.SafeInvoke();
    }

    #endregion
}
