/*
 * Top bar with the game menu, chat, ladder and offering buttons, chat counters, an offering
 * counter, the language list and the currency bar. The optional buttons and the language list
 * start inactive and are faded in or out through the visibility setters. Clicks go to GameMenuUI,
 * the chat UI, or the MainMenuUI found through UICreator. The Cancel shortcut toggles the game
 * menu the same way the menu button does.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Pelnerix.OMG.UI.Chat;
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Game.UI.Login;

[SuppressMessage("ReSharper", "CheckNamespace")]
public class TopUI : MonoBehaviourUI
{
    #region Inspector

    [Header("Buttons")]
    [SerializeField]
    private Button m_gameMenuButton;

    [SerializeField]
    private Button m_chatButton;

    [SerializeField]
    private Button m_ladderButton;

    [SerializeField]
    private Button m_offeringButton;

    [Header("Chat")]
    [SerializeField]
    private Text m_chatConnectedText;

    [SerializeField]
    private Text m_chatNotifMessageUnread;

    [Header("Offering")]
    [SerializeField]
    private Assets.Art.UI.NewUI.Code.Common.Counter m_offeringCounter;

    [Header("Special")]
    [SerializeField]
    private LanguageList m_languageList;

    [SerializeField]
    private GameMenuUI m_gameMenu;

    [SerializeField]
    private CurrencyCountUI m_currencyCount;

    #endregion

    public GameMenuUI GameMenu { get { return m_gameMenu; } }
    public CurrencyCountUI CurrencyCount { get { return m_currencyCount; } }

    public Button ChatButton
    {
        get { return m_chatButton; }
    }

    public bool GameMenuInteractable
    {
        set
        {
            m_gameMenuButton.interactable = value;
            // Disabling also force-closes the game menu and any options UI, so the menu cannot
            // stay open while its button is off.
            if (!value)
                m_gameMenu.ForceClose();
        }
    }

    public bool ChatButtonInteractable
    {
        set
        {
            m_chatButton.interactable = value;
        }
    }

    public bool LanguageListVisible
    {
        set
        {
            setLayoutObjectVisible(m_languageList.gameObject, value);
        }
    }

    public bool LadderButtonVisible
    {
        set { setLayoutObjectVisible(m_ladderButton.gameObject, value); }
    }

    public bool ChatButtonVisible
    {
        set { setLayoutObjectVisible(m_chatButton.gameObject, value); }
    }

    public bool OfferingButtonVisible
    {
        set { setLayoutObjectVisible(m_offeringButton.gameObject, value); }
    }

    #region MonoBehaviour

    private void Awake()
    {
        // Starts these inactive; setLayoutObjectVisible then fades them in from alpha 0 when first
        // shown.
        m_languageList.gameObject.SetActive(false);
        m_ladderButton.gameObject.SetActive(false);
        m_chatButton.gameObject.SetActive(false);
        m_offeringButton.gameObject.SetActive(false);

        // Registered here and unregistered in OnDestroy. CallShortCut always returns true after
        // toggling.
        ShortcutManager.Register(Shortcut.Cancel, CallShortCut);
    }

    private void OnDestroy()
    {
        ShortcutManager.Unregister(Shortcut.Cancel, CallShortCut);
    }

    private void Start()
    {
        m_gameMenuButton.onClick.AddListener(toggleGameMenu);
        m_chatButton.onClick.AddListener(toggleChat);
        m_ladderButton.onClick.AddListener(toggleLadder);
        m_offeringButton.onClick.AddListener(gotoOffering);
    }

    private bool CallShortCut(Shortcut obj)
    {
        toggleGameMenu();
        return true;
    }

    #endregion

    public void setChatConnectedNb(int value)
    {
        m_chatConnectedText.text = value.ToString(CultureInfo.InvariantCulture);
    }

    public void setChatUnreadMessageNb(int value)
    {
        // The badge, which is the text's parent object, is hidden when the count is zero or less.
        m_chatNotifMessageUnread.transform.parent.gameObject.SetActive(value > 0);
        m_chatNotifMessageUnread.text = value.ToString(CultureInfo.InvariantCulture);
    }

    public void setOfferingUnseenNb(int value)
    {
        m_offeringCounter.SetValue(value);
    }

    #region UI

    private void toggleGameMenu()
    {
        // Checks the button's interactable flag, so the Cancel shortcut also does nothing while
        // the menu button is disabled.
        if (m_gameMenuButton.interactable)
            m_gameMenu.SwitchOpen();
    }

    private void toggleChat()
    {
        ChatUI chatUI = UICreator.Instance.ChatUI;
        // Chat, ladder and offering clicks return quietly when their target UI does not exist.
        if (chatUI == null)
            return;
        chatUI.SwitchOpen();
    }

    private void toggleLadder()
    {
        MainMenuUI mainMenuUI = UICreator.Instance.GetUI<MainMenuUI>(ResourcesLoader.UIMenu.MainMenuUI);
        if (mainMenuUI == null)
            return;
        mainMenuUI.SwitchOpenLadder();
    }

    private void gotoOffering()
    {
        MainMenuUI mainMenuUI = UICreator.Instance.GetUI<MainMenuUI>(ResourcesLoader.UIMenu.MainMenuUI);
        if (mainMenuUI == null)
            return;
        mainMenuUI.OnOfferingsButtonClicked();
    }

    private void setLayoutObjectVisible(GameObject o, bool value)
    {
        // Hiding an object that is already inactive returns early, with no tween.
        if (!value && !o.gameObject.activeSelf)
            return;

        // The object needs a CanvasGroup, whose alpha carries the fade.
        CanvasGroup canvasGroup = o.GetComponent<CanvasGroup>();
        if (value)
        {
            // An inactive object is reset to alpha 0 before activation so it fades in from
            // invisible. An active one fades from its current alpha.
            if (!o.gameObject.activeSelf)
                canvasGroup.alpha = 0;

            o.gameObject.SetActive(true);
        }

        // Cancels any running fade on the object so the latest request wins. For example, hiding
        // mid fade-in at alpha 0.4 tweens from 0.4 to 0 over 0.1 seconds and then deactivates the
        // object.
        LeanTween.cancel(o);
        LeanTween.value(o, a => canvasGroup.alpha = a, canvasGroup.alpha, value ? 1 : 0, 0.1f)
            .setOnComplete(() => o.gameObject.SetActive(value));
    }

    #endregion
}
