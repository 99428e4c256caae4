/*
 * A drop-down game menu whose open state drives an Animator bool. It has buttons for options,
 * disconnect, quit, give up, stop spectating and closing. setState picks which buttons are visible
 * and clickable for the current context; it runs in Awake and again whenever the credential
 * provider resets, so the disconnect button follows the provider. Quit, disconnect and give up
 * first close the menu and ask for confirmation in a warning popup. The public Action fields let
 * owning code react to what the player chose.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Network.ConnectionMethod;
using static Assets.Code.Network.ConnectionMethod.CredentialProvider;
using Assets.Code.Network;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;

public class GameMenuUI : MonoBehaviourUI
{
    /// <summary>
    /// Contexts that setState maps to a button layout.
    /// </summary>
    public enum State
    {
        Login,
        Menu,
        Fight,
        TutoMenu,
        TutoFight,
    }

    #region Inspector

    [SerializeField]
    protected Button m_optionButton;

    [SerializeField]
    protected Button m_disconnectButton;

    [SerializeField]
    protected Button m_quitButton;

    [SerializeField]
    protected Button m_giveUpButton;

    [SerializeField]
    protected Button m_quitSpectatorButton;


    [SerializeField]
    protected Button m_outButton;


    #endregion

    private Animator m_animator;
    private bool m_open;
    /// <summary>
    /// Starts as Menu and is applied in Awake. It is kept so OnCredentialProviderReset can reapply
    /// the current layout.
    /// </summary>
    private State m_state = State.Menu;
    private Coroutine m_optionMenuLaunchRoutine;

    /// <summary>
    /// Callbacks raised by the button handlers. Quit, disconnect and give up raise theirs only
    /// after the player confirms; stop watching raises its callback with no confirmation.
    /// </summary>
    public Action OnQuit;
    public Action OnDisconnect;
    public Action OnGiveUp;
    public Action OnStopWatching;
    public Action OnOption;

    private bool IsOpen
    {
        get { return m_open; }
        set
        {
            m_open = value;
            // Mirrors the flag into the Animator parameter "IsOpen", so the controller needs a
            // bool with that name.
            m_animator.SetBool("IsOpen", m_open);
        }
    }

    /// <summary>
    /// Login hides disconnect and give up. Menu and TutoMenu share the same layout: disconnect is
    /// shown and enabled as the credential provider allows.
    /// </summary>
    public void setState(State state)
    {
        m_state = state;
        switch (state)
        {
            case State.Login:
                m_disconnectButton.gameObject.SetActive(false);
                m_quitButton.gameObject.SetActive(true);
                m_giveUpButton.gameObject.SetActive(false);
                m_quitSpectatorButton.gameObject.SetActive(false);
                break;
            case State.TutoMenu:
                m_disconnectButton.gameObject.SetActive(GameCredentialProvider.CanDisplayDisconnectButton());
                m_disconnectButton.interactable = GameCredentialProvider.CanDisconnect();
                m_quitButton.gameObject.SetActive(true);
                m_giveUpButton.gameObject.SetActive(false);
                m_quitSpectatorButton.gameObject.SetActive(false);
                break;
            case State.Menu:
                m_disconnectButton.gameObject.SetActive(GameCredentialProvider.CanDisplayDisconnectButton());
                m_disconnectButton.interactable = GameCredentialProvider.CanDisconnect();
                m_quitButton.gameObject.SetActive(true);
                m_giveUpButton.gameObject.SetActive(false);
                m_quitSpectatorButton.gameObject.SetActive(false);
                break;
            case State.Fight:
                m_quitButton.gameObject.SetActive(true);
                m_disconnectButton.gameObject.SetActive(GameCredentialProvider.CanDisplayDisconnectButton());
                m_disconnectButton.interactable = GameCredentialProvider.CanDisconnect();
                // A missing FightInfo counts as not spectating, so give up is shown and stop
                // watching is hidden.
                var isSpectator = OmgMain.FightInfo != null && OmgMain.FightInfo.IsSpectator;
                m_giveUpButton.gameObject.SetActive(!isSpectator);
                m_giveUpButton.interactable = !isSpectator;
                m_quitSpectatorButton.gameObject.SetActive(isSpectator);
                m_quitSpectatorButton.interactable = isSpectator;
                break;
            case State.TutoFight:
                m_quitButton.gameObject.SetActive(true);
                m_disconnectButton.gameObject.SetActive(GameCredentialProvider.CanDisplayDisconnectButton());
                m_disconnectButton.interactable = GameCredentialProvider.CanDisconnect();
                // In the tutorial fight the give up button is shown but cannot be clicked.
                m_giveUpButton.gameObject.SetActive(true);
                m_giveUpButton.interactable = false;
                m_quitSpectatorButton.gameObject.SetActive(false);
                break;
        }
    }

    #region MonoBehaviour

    private void Awake()
    {
        m_animator = GetComponent<Animator>();

        m_disconnectButton.onClick.AddListener(OnDisconnectClick);
        m_quitButton.onClick.AddListener(OnQuitButtonClick);
        m_optionButton.onClick.AddListener(OnOptionButtonClick);
        m_giveUpButton.onClick.AddListener(OnGiveUpButtonClick);
        m_quitSpectatorButton.onClick.AddListener(OnStopWatchingButtonClick);
        m_outButton.onClick.AddListener(OnOutButtonClick);
        // Applies the initial state so the buttons match before any outside setState call. Both
        // the listeners and the reset subscription are removed in OnDestroy.
        setState(m_state);
        CredentialProvider.onProviderReset += OnCredentialProviderReset;
    }

    private void OnDestroy()
    {
        m_disconnectButton.onClick.RemoveListener(OnDisconnectClick);
        m_quitButton.onClick.RemoveListener(OnQuitButtonClick);
        m_optionButton.onClick.RemoveListener(OnOptionButtonClick);
        m_giveUpButton.onClick.RemoveListener(OnGiveUpButtonClick);
        m_quitSpectatorButton.onClick.RemoveListener(OnStopWatchingButtonClick);
        m_outButton.onClick.RemoveListener(OnOutButtonClick);
        CredentialProvider.onProviderReset -= OnCredentialProviderReset;
    }

    private void OnCredentialProviderReset()
    {
        setState(m_state);
    }
    #endregion

    #region UI

    /// <summary>
    /// On yes, preferences are saved and OnQuit is raised. The application quits only when the
    /// popup finishes closing, because the handler is attached before Close.
    /// </summary>
    protected void OnQuitButtonClick()
    {
        IsOpen = false;
        var popup = PopupInfoUI.DisplayWarning(GameSingleton.GetText(i18nBootKey.GAME_QUIT), GameSingleton.GetText(i18nBootKey.SURE), string.Empty, GameSingleton.GetText(i18nBootKey.YES), GameSingleton.GetText(i18nBootKey.NO));
        popup.setOnYesAction(delegate
        {
            PlayerPreferences.Save();
            OnQuit.SafeInvoke();
            popup.OnCloseComplete += GameSingleton.QuitApplication;
            popup.Close();
        });
        popup.setOnNoAction(delegate
        {
            popup.Close();
        });
    }

    protected void OnDisconnectClick()
    {
        IsOpen = false;
        var popup = PopupInfoUI.DisplayWarning(GameSingleton.GetText(i18nBootKey.GAME_DISCONNECT), GameSingleton.GetText(i18nBootKey.SURE), string.Empty, GameSingleton.GetText(i18nBootKey.YES), GameSingleton.GetText(i18nBootKey.NO));
        popup.setOnYesAction(delegate
        {
            // Credentials are cleared and preferences saved before the popup closes and the
            // connection is dropped manually.
            GameCredentialProvider.CleanCredentials();
            PlayerPreferences.Save();
            OnDisconnect.SafeInvoke();
            popup.Close();
            OmgMain.Connection.ManualDisconnect();
        });
        popup.setOnNoAction(delegate
        {
            popup.Close();
        });
    }

    protected void OnOptionButtonClick()
    {
        // Once GameSingleton is initialized, the options UI loads asynchronously and the menu
        // stays open until loading ends. Otherwise it is created synchronously and the menu closes
        // at once.
        if (GameSingleton.IsInitialized)
        {
            StartCoroutine(LoadOptionMenu());
        }
        else
        {
            OptionUI optionUI = UICreator.Instance.CreateUI<OptionUI>(ResourcesLoader.UIMenu.OptionUI, true, UICreator.CanvasLevel.OwnCanvas);
            InitializeOptionMenu(optionUI);
            IsOpen = false;
        }
    }

    protected IEnumerator LoadOptionMenu()
    {
        UICreator uiCreator = UICreator.Instance;
        // Waits for the asynchronous creation, then fetches the instance by the same resource key.
        yield return uiCreator.CreateUIAsync<OptionUI>(ResourcesLoader.UIMenu.OptionUI, UICreator.CanvasLevel.OwnCanvas, null, true);
        OptionUI optionUI = uiCreator.GetUI<OptionUI>(ResourcesLoader.UIMenu.OptionUI);

        InitializeOptionMenu(optionUI);
        IsOpen = false;
    }

    protected void InitializeOptionMenu(OptionUI optionUI)
    {
        optionUI.Open();
        // When the options UI finishes closing it is unloaded, so each opening builds a fresh
        // instance.
        optionUI.OnCloseComplete += () => UICreator.Instance.UnloadUI(optionUI);
    }

    protected void OnGiveUpButtonClick()
    {
        IsOpen = false;
        var popup = PopupInfoUI.DisplayWarning(GameSingleton.GetText(i18nBootKey.GAME_GIVE_UP), GameSingleton.GetText(i18nBootKey.SURE), string.Empty, GameSingleton.GetText(i18nBootKey.YES), GameSingleton.GetText(i18nBootKey.NO));
        popup.setOnYesAction(delegate
        {
            // Give up does nothing here beyond raising OnGiveUp after confirmation.
            OnGiveUp.SafeInvoke();
            popup.Close();
        });
        popup.setOnNoAction(delegate
        {
            popup.Close();
        });
    }

    protected void OnStopWatchingButtonClick()
    {
        OnStopWatching.SafeInvoke();
    }

    protected void OnOutButtonClick()
    {
        IsOpen = false;
    }

    #endregion

    public void ForceClose()
    {
        IsOpen = false;

        // Also closes an options UI that UICreator still holds, so nothing opened from this menu
        // stays up; TopUI calls this when the menu button is disabled.
        OptionUI optionUI = UICreator.Instance.GetUI<OptionUI>(ResourcesLoader.UIMenu.OptionUI);
        if (optionUI != null)
        {
            optionUI.Close();
        }
    }

    public void SwitchOpen()
    {
        IsOpen = !IsOpen;
    }
}
