/*
 * Runs the booster-opening screen by relaying events between an animation controller, a booster
 * controller and the caller. A booster-open click disables raycasts and raises onOpenBooster, and
 * the caller answers with DisplayBoosterContent. The explosion step then displays the booster. The
 * booster controller's finish event restores raycasts, finishes the animation and returns when the
 * profile has no boosters left. Both return buttons and the Cancel shortcut raise onReturn; the
 * shortcut is registered between Open and Close.
 */
using Assets.Code.Core.Extensions;
using Assets.Code.Game.UI.Shop;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class OpenBoosterUI : AnimatedMenu
{
    public event Action onOpeningComplete;
    public event Action<BoosterId> onOpenBooster;
    public event Action<CardView> onCardRevealed;
    public event Action onReturn;
    public event Action onCollection;
    public event Action onShop;
    public event Action<OpenBoosterAnimationController.OpenBoosterState> onOpenBoosterStateChange;

    [SerializeField]
    private OpenBoosterAnimationController m_openBoosteranimationController;
    [SerializeField]
    private BoosterController m_boosterController;
    [SerializeField]
    private Button m_returnButton;
    [SerializeField]
    private Button m_returnButtonMobile;
    public BoosterController booster { get { return m_boosterController; } }

    [SerializeField]
    private ParticleSystem m_dragFx;

    void Start()
    {
        m_openBoosteranimationController.onBoosterOpen += OnBoosterOpenClick;
        m_openBoosteranimationController.onExploding += OnExploding;
        m_openBoosteranimationController.onStateChange += OnStateChange;

        m_openBoosteranimationController.Init();

        m_boosterController.onOpenFinished += OnOpenFinished;
        m_boosterController.onCardRevealed += (card) => onCardRevealed.SafeInvoke(card);

        m_returnButton.onClick.AddListener(() => onReturn.SafeInvoke());
        m_returnButtonMobile.onClick.AddListener(() => onReturn.SafeInvoke());

        // On mobile UI the mobile return button replaces the default one; otherwise both keep
        // their scene state.
        if (PlayerPreferences.UseMobileUI)
        {
            m_returnButton.gameObject.SetActive(false);
            m_returnButtonMobile.gameObject.SetActive(true);
        }

        UpdateBoosterCount();

        // The drag effect starts hidden and stopped until OnStateChange shows and plays it.
        m_dragFx.gameObject.SetActive(false);
        m_dragFx.Stop();
    }

    public override void Open()
    {
        base.Open();
        // Registered on Open and removed on Close, so Cancel raises onReturn only while the screen
        // is open.
        ShortcutManager.Register(Shortcut.Cancel, CallShortCut);
    }

    public override void Close()
    {
        base.Close();
        ShortcutManager.Unregister(Shortcut.Cancel, CallShortCut);
    }

    private bool CallShortCut(Shortcut shortcut)
    {
        onReturn.SafeInvoke();
        // Returning true reports the shortcut as handled.
        return true;
    }

    private void OnStateChange(OpenBoosterAnimationController.OpenBoosterState state)
    {
        onOpenBoosterStateChange.SafeInvoke(state);
        // The effect plays on DRAG and stops on IDLE and CLICK_3, while other states leave it as
        // it is. Its object stays active after stopping.
        switch (state)
        {
            case OpenBoosterAnimationController.OpenBoosterState.DRAG:
                m_dragFx.gameObject.SetActive(true);
                m_dragFx.Play();
                break;
            case OpenBoosterAnimationController.OpenBoosterState.IDLE:
            case OpenBoosterAnimationController.OpenBoosterState.CLICK_3:
                m_dragFx.Stop();
                break;
            default:
                break;
        }
    }

    public RectTransform GetBoosterPileContainer() { 
        return m_openBoosteranimationController.GetBoosterPileContainer(); 
    }

    private void OnBoosterOpenClick(BoosterId boosterId)
    {
        // Input on this screen stays off from the open click until OnOpenFinished re-enables
        // raycasts.
        this.GetComponent<CanvasGroup>().blocksRaycasts = false;
        onOpenBooster.SafeInvoke(boosterId);
    }

    public bool LockDestruction
    {
        get { return m_boosterController.LockDestruction; }
        set { m_boosterController.LockDestruction = value; }
    }

    public void UpdateBoosterCount()
    {
        m_openBoosteranimationController.UpdateBoosterCount();
    }

    private void OnOpenFinished()
    {
        onOpeningComplete.SafeInvoke();

        this.GetComponent<CanvasGroup>().blocksRaycasts = true;

        m_openBoosteranimationController.Finish();

        // With no boosters left, the screen raises onReturn right after finishing.
        if (OmgMain.PlayerProfile.TotalBoosters == 0)
        {
            onReturn.SafeInvoke();
        }
    }

    /// <summary>
    /// Called with the cards of the opened booster after onOpenBooster. The animation controller is
    /// notified only once the booster controller holds the cards.
    /// </summary>
    public void DisplayBoosterContent(IEnumerable<TradingCardAsset> newCards)
    {
        m_boosterController.InitBooster(newCards);
        m_openBoosteranimationController.OnContentCardReceived();
    }

    public void OnExploding()
    {
        m_boosterController.DisplayBooster();
    }
}
