/*
 * Shows the player's kamas and fragments counts in a bar and animates each change. The bar opens
 * or closes depending on whether the profile is loaded, whether the balance has arrived, the
 * tutorial step and the current main state. Setup subscribes to profile events once a profile
 * exists, and Init writes the starting values once the balance has arrived. Changes flagged as
 * coming from a reward wait in one queue per currency. They are shown only when
 * ExecuteFirstKamasUpdate or ExecuteFirstFragmentUpdate is called, one entry per call; every other
 * change animates at once. Hiding the bar drops the queued changes and snaps the counts to the
 * profile's values, unless LockClean is set; in that case the drop waits until LockClean is
 * released.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Pelnerix.OMG.UI.Chat;
using UnityEngine;
using Assets.Code.Game.Main;
using Assets.Code.Game.Main.TutoStates;
using OMGData = com.pelnerix.omg.data;
using Assets.Code.Game.Extensions;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine.UI;

public class CurrencyCountUI : MonoBehaviourUI
{
    /// <summary>
    /// Fixed pair of values for a queued reward change. ExecuteFirstUpdate later replays it as a
    /// count animation from PreviousValue to CurrentValue.
    /// </summary>
    private class CurrencyModification
    {
        private readonly uint m_currentValue;
        private readonly uint m_previousValue;

        public uint CurrentValue { get { return m_currentValue; } }
        public uint PreviousValue { get { return m_previousValue; } }

        public CurrencyModification(uint mCurrentValue, uint mPreviousValue)
        {
            m_currentValue = mCurrentValue;
            m_previousValue = mPreviousValue;
        }
    }

    #region Constant

    /// <summary>
    /// Length in seconds of each count tween started by ExecuteUpdate.
    /// </summary>
    public const float TweenDuration = 2;

    #endregion

    #region Inspector

    [SerializeField]
    private Button m_shopButton;

    [SerializeField]
    private Text m_kamas;

    [SerializeField]
    private Text m_ogrines;

    [SerializeField]
    private GameObject m_ogrinesContainer;

    [SerializeField]
    private Text m_fragments;

    [SerializeField]
    private GameObject m_fragmentsContainer;

    [SerializeField]
    private GameObject m_fragmentsIconContainer;

    [SerializeField]
    private GameObject m_kamaIconContainer;

    #endregion

    private AnimatedMenu m_animatedMenu;

    /// <summary>
    /// First-in, first-out queues of reward-driven changes. Entries stay until an ExecuteFirst...
    /// call dequeues them one at a time or CleanAllQueuedUpdates empties both queues.
    /// </summary>
    private readonly Queue<CurrencyModification> m_kamaModifications = new Queue<CurrencyModification>();
    private readonly Queue<CurrencyModification> m_fragmentsModifications = new Queue<CurrencyModification>();

    private MainStateMachine m_mainState;

    /// <summary>
    /// m_hide holds the last requested visibility even before data arrives, so Init can honour it
    /// later. m_lockClean postpones the queue clearing that hiding would otherwise do.
    /// </summary>
    private bool m_hide;
    private bool m_lockClean;

    /// <summary>
    /// Set by Init once the balance is known. Until then Hide only stores its flag.
    /// </summary>
    private bool m_dataReceived;
    /// <summary>
    /// True once the menu has been opened, so Hide only calls Close on a menu that has already been
    /// opened.
    /// </summary>
    private bool m_initialized;

    private bool m_displayFragments;
    private bool m_purchasingKamas;

    private OMGData.TutorialStep m_currentTutoStep;

    private bool m_freeze;

    private Assets.Art.UI.NewUI.Code.Common.KamaPurchaseUI m_kamaPurchaseUI;

    #region Getter / Setter

    public bool LockClean
    {
        get { return m_lockClean; }
        set
        {
            // Setting the same value again does nothing, which avoids a second clean.
            if (m_lockClean == value)
                return;

            m_lockClean = value;

            // Releasing the lock while hidden performs the clean that Hide skipped while the lock
            // was held.
            if (!m_lockClean && m_hide)
                CleanAllQueuedUpdates();
        }
    }

    public bool Hide
    {
        get { return m_hide; }
        set
        {
            m_hide = value;
            // Before the balance arrives the value is only stored; Init applies it afterwards.
            if (!m_dataReceived)
                return;

            if (m_hide)
            {
                if (m_initialized)
                    m_animatedMenu.Close();

                if (!m_lockClean)
                    CleanAllQueuedUpdates();
            }
            else if (IsReady())
            {
                m_initialized = true;
                m_animatedMenu.Open();
            }
        }
    }

    public bool DisplayFragments
    {
        get { return m_displayFragments; }
        set
        {
            m_displayFragments = value;
            UpdateDisplay();
        }
    }

    public bool Freeze
    {
        set
        {
            if (m_freeze == value)
            {
                return;
            }

            m_freeze = value;
            // Freeze, PurchasingKamas and UpdateInteractivity all write the shop button's
            // interactable flag, so whichever runs last decides it.
            m_shopButton.interactable = !m_freeze;
        }
    }

    public GameObject FragmentIconContainer
    {
        get { return m_fragmentsIconContainer; }
    }

    public GameObject KamaIconContainer
    {
        get { return m_kamaIconContainer; }
    }

    public bool PurchasingKamas
    {
        set
        {
            m_purchasingKamas = value;
            m_shopButton.interactable = !m_purchasingKamas;
            UpdateDisplay();
        }
    }

    #endregion

    private void UpdateDisplay()
    {
        m_fragmentsContainer.SetActive(DisplayFragments);
        // The ogrines container is visible only while a kamas purchase is flagged.
        m_ogrinesContainer.SetActive(m_purchasingKamas);
    }

    private void UpdateInteractivity()
    {
        // The shop button is enabled only once the tutorial step is past the match tutorial, as
        // IsAfterMatchTutorial decides.
        m_shopButton.interactable = m_currentTutoStep.IsAfterMatchTutorial();
    }

    #region MonoBehaviour

    private void Awake()
    {
        m_animatedMenu = GetComponent<AnimatedMenu>();
        m_mainState = MainStateMachine.Instance;

        m_shopButton.onClick.AddListener(OnShopClick);
    }

    private void Start()
    {
        // The handler covers a profile that loads later; if the profile already exists, Setup runs
        // immediately.
        OmgMain.OnPlayerProfileLoaded += DelayedSetup;
        if (OmgMain.PlayerProfile != null)
            Setup();
    }

    #endregion

    private void DelayedSetup()
    {
        Setup();
    }

    private void Setup()
    {
        // When the balance has not arrived yet, Init is deferred to DelayedInit. The update
        // handlers below are attached in both cases.
        if (!OmgMain.PlayerProfile.BalanceReceived)
            OmgMain.PlayerProfile.OnBalanceReceived += DelayedInit;
        else
            Init();

        OmgMain.PlayerProfile.OnKamasUpdate += UpdateKamas;
        OmgMain.PlayerProfile.OnFragmentsUpdate += UpdateFragments;
        OmgMain.PlayerProfile.OnTutorialStepUpdate += UpdateTutorialStep;

        // Applies the current tutorial step now so the shop button state is correct before any
        // step event fires.
        UpdateTutorialStep(OmgMain.PlayerProfile.TutoStep);
        UpdateDisplay();
    }

    private void UpdateTutorialStep(OMGData.TutorialStep tutoStep)
    {
        m_currentTutoStep = tutoStep;
        UpdateInteractivity();
    }

    private void UpdateKamas(uint current, uint previous, bool fromReward)
    {
        // Reward changes are queued rather than shown. They appear only when
        // ExecuteFirstKamasUpdate dequeues them.
        if (fromReward)
            m_kamaModifications.Enqueue(new CurrencyModification(current, previous));
        else
            ExecuteUpdateKamas(current, previous);
    }

    private void ExecuteUpdateKamas(uint current, uint previous)
    {
        ExecuteUpdate(m_kamas, current, previous);
    }

    public bool ExecuteFirstKamasUpdate()
    {
        return ExecuteFirstUpdate(m_kamaModifications, ExecuteUpdateKamas);
    }

    private void UpdateFragments(uint current, uint previous, bool fromReward)
    {
        // When no fragments text is assigned, the update is dropped entirely, including the
        // queueing and the tutorial unlock.
        if (!m_fragments)
            return;

        // Unlocks the FirstFragments tutorial block on a real change to a nonzero count, even when
        // the change is queued. For example, previous 0 and current 5 unlocks it. Snap calls with
        // equal values never trigger it.
        if (current != previous && current != 0 && !OmgMain.PlayerProfile.IsTutorialBlockDone(OMGData.TutorialBlock.FirstFragments))
        {
            TutoHelper.UnlockTutoBlock(OMGData.TutorialBlock.FirstFragments);
        }

        if (fromReward)
            m_fragmentsModifications.Enqueue(new CurrencyModification(current, previous));
        else
            ExecuteUpdateFragments(current, previous);
    }

    private void ExecuteUpdateFragments(uint current, uint previous)
    {
        ExecuteUpdate(m_fragments, current, previous);
    }

    public bool ExecuteFirstFragmentUpdate()
    {
        return ExecuteFirstUpdate(m_fragmentsModifications, ExecuteUpdateFragments);
    }

    private void ExecuteUpdate(Text textUI, uint current, uint previous)
    {
        // Equal values are written straight away with no tween; Init and CleanAllQueuedUpdates
        // rely on this to snap the text.
        if (current == previous)
        {
            textUI.text = StringUtility.ToStringWithSeparators(current);
        }
        else
        {
            // Tweens a factor f from 0 to 1 over TweenDuration with ease-in-out and writes the
            // interpolated count on every frame.
            LeanTween.value(gameObject, 0, 1, TweenDuration)
                .setOnUpdate(f =>
                {
                    // The uint difference wraps and the int cast turns it negative for decreases.
                    // For example, previous 1200 and current 1000 gives -200; at f=0.5 the
                    // increment is -100 and the result is 1100.
                    var increment = Mathf.RoundToInt((int)(current - previous) * f);
                    var result = (uint)(previous + increment);
                    textUI.text = StringUtility.ToStringWithSeparators(result);
                })
                .setOnComplete(() =>
                {
                    // Writes the exact target when the tween ends, so rounding in the last update
                    // cannot leave a wrong value.
                    textUI.text = StringUtility.ToStringWithSeparators(current);
                })
                .setEase(LeanTweenType.easeInOutQuad);
        }
    }

    /// <summary>
    /// Execute first modification
    /// </summary>
    /// <returns>False when modification queue is empty</returns>
    private bool ExecuteFirstUpdate(Queue<CurrencyModification> modifications, Action<uint, uint> executeUpdate)
    {
        if (modifications.Count == 0)
            return false;

        // Dequeues the oldest entry. Callers can drain a queue by calling until false is returned.
        var modification = modifications.Dequeue();
        executeUpdate(modification.CurrentValue, modification.PreviousValue);
        return true;
    }

    public void CleanAllQueuedUpdates()
    {
        // Discards every pending reward change.
        m_kamaModifications.Clear();
        m_fragmentsModifications.Clear();

        // Snaps both counts to the profile's values, passing equal values so no tween or tutorial
        // unlock happens.
        UpdateKamas(OmgMain.PlayerProfile.Kamas, OmgMain.PlayerProfile.Kamas, false);
        UpdateFragments(OmgMain.PlayerProfile.Fragments, OmgMain.PlayerProfile.Fragments, false);
    }

    private void DelayedInit()
    {
        // Unsubscribes before Init so this handler runs only once.
        OmgMain.PlayerProfile.OnBalanceReceived -= DelayedInit;
        Init();
    }

    private void Init()
    {
        m_dataReceived = true;

        // Writes the starting values even while hidden, so the texts are already correct whenever
        // the bar opens later.
        UpdateKamas(OmgMain.PlayerProfile.Kamas, OmgMain.PlayerProfile.Kamas, false);
        UpdateFragments(OmgMain.PlayerProfile.Fragments, OmgMain.PlayerProfile.Fragments, false);

        if (m_hide)
            return;

        if (!IsReady())
            return;

        // Opens only when not hidden and IsReady passes; otherwise a later Hide=false opens it.
        m_animatedMenu.Open();
        m_initialized = true;
    }

    private bool IsReady()
    {
        // The bar stays hidden until the tutorial reaches TutoDone and while the intro or login
        // state is active.
        if (OmgMain.PlayerProfile.TutoStep < OMGData.TutorialStep.TutoDone)
            return false;

        return !(m_mainState.CurrentState is IntroState) && !(m_mainState.CurrentState is LoginState);
    }

    private void OnShopClick()
    {
        // The shop button moves the main state machine to ShopState.
        m_mainState.Goto<ShopState>();
    }
}
