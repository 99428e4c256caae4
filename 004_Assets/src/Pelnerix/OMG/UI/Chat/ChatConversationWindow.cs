/*
 * Runs a floating chat conversation window. Awake builds a per-direction message factory and a
 * MessageDisplayerManager, then closes the window so it starts hidden. Initialize hooks the
 * outgoing sender to IChat.TellUser and replays the history through AddMessage. Each frame, Update
 * drives the message manager and shows the send button only while no touch keyboard is up. It also
 * focuses the window when the input or user selector is active, and fades the message text after
 * an idle spell while unfocused. FocusWindow and UnFocusWindow switch alpha, raycasts, text
 * outlines and the Submit/Cancel shortcut bindings as a pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Assets.Code.Chat;
using Assets.Code.Core.UI;
using Assets.Code.Game.UI.Chat.Conversation;
using Assets.Code.Game.UI.Chat.Conversation.InputField;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace Pelnerix.OMG.UI.Chat
{
    public class ChatConversationWindow : MonoBehaviour
    {
        [SerializeField] private int m_maxMessageCount = 15;
        [SerializeField] private int m_rotationCount = 5;

        #region header

        [SerializeField, Header("header")]
        private LayoutElement m_headerLayoutElement;

        [SerializeField] private Button m_closeButton;
        [SerializeField] private Image m_moveBarImage;
        [SerializeField] private Sprite m_spriteForBigBar;

        #endregion

        #region center

        [SerializeField, Header("Content")]
        private RectTransform m_messagePanel;

        [SerializeField] private ScrollRect m_scrollRect;

        [SerializeField] private ChatMessageItemUI m_sendMessageTemplate;

        [SerializeField] private ChatMessageItemUI m_receivedMessageTemplate;

        [SerializeField] private ChatMessageItemUI m_yourTurnMessageTemplate;

        [SerializeField] private LayoutElement m_topPlacebo;
        [SerializeField] private LayoutElement m_bottomPlacebo;
        /// <summary>
        /// Window alpha that UnFocusWindow fades to over half a second; FocusWindow fades back to
        /// 1.
        /// </summary>
        [SerializeField] private float m_alphaWhenNotFocus;

        #endregion

        #region footer

        [SerializeField, Header("Footer")]
        private PelnerixInputField m_messageInput;

        [SerializeField] private Button m_sendButton;
        [SerializeField] private Button m_moveButton;
        [SerializeField] private Button m_emoteButton;
        [SerializeField] private ChatEmoteWindow m_emoteWindowPrefab;

        #endregion

        #region Misc

        [SerializeField, Header("Misc")]

        private ChatUserSelector m_chatUserSelector;

        [SerializeField] private Button m_activeChatOnMobileButton;

        [SerializeField] private ChatConvWindowPositionManager m_positionManager;

        #endregion

        #region HIDE_TEXT

        [SerializeField, Header("Hide Text")]
        private float m_textToHideDelay;

        /// <summary>
        /// Length in seconds of the fade toward m_textToHideAlpha.
        /// </summary>
        [SerializeField] private float m_textToHideFadeDelay;
        [SerializeField] private float m_textToHideAlpha;

        #endregion

        public bool IsOpen
        {
            get { return m_open; }
        }

        public bool IsFocus
        {
            get { return m_isFocus; }
            set
            {
                // Mirrored into the manager so its InputFocused matches this flag; within this
                // class only FocusWindow and UnFocusWindow set it.
                m_isFocus = value;
                m_messageDisplayerManager.InputFocused = value;
            }
        }

        private MessageDisplayerManager m_messageDisplayerManager;

        private ChatStatus m_status;
        private Action<ChatMessage> m_messageSender;
        private bool m_open;

        private bool m_isFocus;
        private CanvasGroup m_canvasGroup;
        private CanvasGroup m_viewportCanvasGroup;

        /// <summary>
        /// A value of -1 means the idle timer is off. DisplayTextsChecker starts it and
        /// DisplayTexts(true) stops it.
        /// </summary>
        private float _startHideTextTime = -1;

        private void Awake()
        {
            // The three templates need different MessageType values, or the factory constructor
            // throws.
            ChatMessageUIFactory chatMessageUIFactory = new ChatMessageUIFactory(new ChatMessageItemUI[]
            {
                m_sendMessageTemplate,
                m_receivedMessageTemplate,
                m_yourTurnMessageTemplate
            });

            m_messageDisplayerManager = new MessageDisplayerManager(m_scrollRect, m_messagePanel, m_topPlacebo,
                m_bottomPlacebo, chatMessageUIFactory, m_maxMessageCount, m_rotationCount);


            // On mobile the window gets a taller header with the big move bar, a larger font,
            // newline-on-return input, and a visible button that focuses the window.
            if (Application.isMobilePlatform)
            {
                m_headerLayoutElement.preferredHeight = 55;
                m_moveBarImage.sprite = m_spriteForBigBar;
                m_messageInput.textComponent.fontSize = 42;
                m_messageInput.lineType = PelnerixInputField.LineType.MultiLineNewline;
                m_activeChatOnMobileButton.gameObject.SetActive(true);
                m_activeChatOnMobileButton.onClick.AddListener(FocusWindow);
            }

            m_messageDisplayerManager.OnMessageClicked += OnChatItemClick;

            // Outlines and shadows are hidden while dragging and come back afterwards only if the
            // window is unfocused.
            m_positionManager.OnBeginDragEvent += () => DisplayTextOutlineAndShadow(false);
            m_positionManager.OnEndDragEvent += () => DisplayTextOutlineAndShadow(!IsFocus);
            m_chatUserSelector.OnSubmit += SendTextMessage;
            m_closeButton.onClick.AddListener(OnClose);

            // Update overwrites this on the next frame with the touch keyboard state.
            m_sendButton.transform.parent.gameObject.SetActive(Application.isMobilePlatform);
            // Text reaches SendTextMessage only through m_chatUserSelector.OnSubmit, subscribed
            // above.
            m_sendButton.onClick.AddListener(m_chatUserSelector.SendTextMessage);

            m_canvasGroup = GetComponent<CanvasGroup>();

            // The touch keyboard edits just the message part: GetMessageInText turns "Bob:hi" into
            // "hi", and RebuildTextWithMessage turns an edited "hey" back into "Bob:hey".
            m_messageInput.InitializeTouchKeyboard(GetMessageInText, RebuildTextWithMessage);
            m_messageInput.shouldHideMobileInput = true;

            // Text fades and outline toggles act on this viewport group, apart from the window's
            // own group.
            m_viewportCanvasGroup = m_scrollRect.viewport.GetComponent<CanvasGroup>();
            // Awake ends closed, which sets m_open to false and hides the parent object.
            OnClose();
        }

        private void Update()
        {
            m_messageDisplayerManager.Update();

            // Hides the send button's container while the touch keyboard is open and shows it
            // otherwise.
            m_sendButton.transform.parent.gameObject.SetActive(!m_messageInput.TouchKeyboardActive);
            ChangeBgAlphaOnfocusChange();

            DisplayTextsChecker();
        }

        private void DisplayTextsChecker()
        {
            // The idle timer starts on the first unfocused frame and runs until DisplayTexts(true)
            // resets it; FocusWindow and AddMessage both make that call.
            if (!IsFocus && _startHideTextTime == -1)
            {
                _startHideTextTime = Time.time;
            }

            // Once the delay passes, every later frame cancels and restarts the fade from the
            // current alpha, so the text keeps heading toward m_textToHideAlpha.
            if (_startHideTextTime > 0 && Time.time - _startHideTextTime > m_textToHideDelay)
            {
                DisplayTexts(false);
            }
        }

        public void Initialize(List<ChatMessage> messages, IChat chat)
        {
            // Each outgoing message is told to its own Target.
            m_messageSender = (ChatMessage m) => chat.TellUser(m, m.Target);

            m_messageDisplayerManager.ClearMessageList();
            // Replaying through AddMessage also reselects the target and shows the text for each
            // message.
            messages.ForEach((ChatMessage m) => AddMessage(m));

            FocusMessageInput();
        }

        public void OnOpen()
        {
            transform.parent.gameObject.SetActive(true);
            m_open = true;
        }

        public void OnClose()
        {
            m_open = false;
            transform.parent.gameObject.SetActive(false);
        }

        public void SetStatus(ChatStatus status, ChatUI.StatusInfo statusInfo)
        {
            // statusInfo is not used here; going Offline makes the window non-interactable.
            m_status = status;
            SetInteractable();
        }

        public void SetContactStatus(string userId, ChatStatus status, ChatUI.StatusInfo mStatusInfo)
        {
            m_messageDisplayerManager.ChangeContactStatus(userId, status, mStatusInfo);
        }

        public void SetInteractable(bool interactable = true)
        {
            if (m_canvasGroup != null)
            {
                // Both conditions must hold, so SetInteractable(true) while Offline still gives
                // false.
                m_canvasGroup.interactable = interactable && m_status != ChatStatus.Offline;
            }
        }

        public void ChangeTargetUser(string userName, bool dontClose = false)
        {
            // Naming the current target of an open window closes it unless dontClose is set. Any
            // other name, or a closed window, opens the window on that target. OnChatItemClick
            // passes dontClose, so clicking a line never closes the window.
            if (userName == m_chatUserSelector.GetCurrentTargetName() && m_open)
            {
                if (!dontClose)
                {
                    OnClose();
                }
            }
            else
            {
                OnOpen();
                m_chatUserSelector.ChangeTarget(userName);
            }
        }



        public void Clear()
        {
            m_messageSender = null;
            if (m_messageDisplayerManager != null)
            {
                m_messageDisplayerManager.ClearMessageList();
            }
        }

        public ChatMessageItemUI AddMessage(ChatMessage message)
        {
            ChatMessageItemUI chatMessageItemUI = m_messageDisplayerManager.AddMessage(message);
            m_chatUserSelector.SelectTargetIfNeeded();

            // Every new message makes the text fully visible again and stops the idle timer.
            DisplayTexts(true);

            return chatMessageItemUI;
        }

        public void RemoveMessage(ChatMessage.Direction type)
        {
            m_messageDisplayerManager.RemoveMessage(type);
        }

        private void DisplayTexts(bool display)
        {
            if (display)
            {
                // Cancelling first keeps a running fade from pulling alpha back down after it is
                // set to 1.
                LeanTween.cancel(m_viewportCanvasGroup.gameObject);

                m_viewportCanvasGroup.alpha = 1;
                _startHideTextTime = -1;
            }
            else
            {
                LeanTween.cancel(m_viewportCanvasGroup.gameObject);
                // Fades from the current alpha to m_textToHideAlpha over m_textToHideFadeDelay
                // seconds.
                LeanTween.value(m_viewportCanvasGroup.gameObject, v => { m_viewportCanvasGroup.alpha = v; },
                    m_viewportCanvasGroup.alpha, m_textToHideAlpha, m_textToHideFadeDelay);
            }
        }


        private void ChangeBgAlphaOnfocusChange()
        {
            // Typing in the input or opening the user selector focuses the window if it is not
            // focused already.
            if (m_messageInput.isFocused || m_chatUserSelector.IsOpen)
            {
                if (!IsFocus)
                {
                    FocusWindow();
                }
            }

            // Called every frame; its callback unfocuses through the Cancel path.
            transform.parent.transform.ClickAnyWhereExcept(() => { UnFocusWindow(Shortcut.Cancel); });
        }

        private void FocusWindow()
        {
            DisplayTexts(true);
            LeanTween.value(gameObject, v => { m_canvasGroup.alpha = v; }, m_canvasGroup.alpha, 1f, 0.5f);
            m_canvasGroup.interactable = true;
            m_canvasGroup.blocksRaycasts = true;
            m_viewportCanvasGroup.interactable = true;
            m_viewportCanvasGroup.blocksRaycasts = true;
            DisplayTextOutlineAndShadow(false);
            IsFocus = true;

            // ShortcutFocus is unregistered from Submit and UnFocusWindow is registered on Cancel;
            // UnFocusWindow reverses both. Standalone navigation is off only while focused.
            ShortcutManager.Unregister(Shortcut.Submit, ShortcutFocus);
            ShortcutManager.Register(Shortcut.Cancel, UnFocusWindow);
            GameSingleton.Instance.StandaloneNavigation.Active = false;

            m_activeChatOnMobileButton.gameObject.SetActive(false);
        }

        private bool UnFocusWindow(Shortcut shortcut)
        {
            // An open selector takes the Cancel first and the window stays focused. The result is
            // true on every path.
            if (m_chatUserSelector.IsOpen)
            {
                m_chatUserSelector.OnShortcutEscape(shortcut);
            }
            else if (IsFocus)
            {
                LeanTween.value(gameObject, v => { m_canvasGroup.alpha = v; }, m_canvasGroup.alpha,
                    m_alphaWhenNotFocus, 0.5f);
                m_canvasGroup.interactable = false;
                m_canvasGroup.blocksRaycasts = false;
                m_viewportCanvasGroup.interactable = false;
                m_viewportCanvasGroup.blocksRaycasts = false;
                DisplayTextOutlineAndShadow(true);
                IsFocus = false;

                ShortcutManager.Register(Shortcut.Submit, ShortcutFocus);
                ShortcutManager.Unregister(Shortcut.Cancel, UnFocusWindow);
                m_messageInput.DeactivateInputField();
                GameSingleton.Instance.StandaloneNavigation.Active = true;

                m_activeChatOnMobileButton.gameObject.SetActive(true);
            }

            return true;
        }

        private bool ShortcutFocus(Shortcut shortcut)
        {
            if (m_chatUserSelector.IsOpen)
            {
                m_chatUserSelector.ValidUserName(shortcut);
            }
            else
            {
                // The caret goes to the end so typing continues after the existing text, name
                // prefix included.
                m_messageInput.caretPosition = m_messageInput.text.Length;
                FocusWindow();
                m_messageInput.ActivateInputField();
            }

            return true;
        }

        private string RebuildTextWithMessage(string message)
        {
            // Keeps everything up to and including the first colon. With no colon, IndexOf gives
            // -1 and the prefix is empty.
            int colonIndex = m_messageInput.text.IndexOf(':');
            return m_messageInput.text.Substring(0, colonIndex + 1) + message;
        }

        private string GetMessageInText(string text)
        {
            int colonIndex = text.IndexOf(':');

            // Examples: "Bob:" gives a colon at 3, and 4 >= 4, so the result is empty; "Bob:hi"
            // gives "hi"; text with no colon comes back whole.
            if (colonIndex + 1 >= text.Length)
            {
                return string.Empty;
            }

            return text.Substring(colonIndex + 1);
        }

        private void SendTextMessage(string targetName, string message)
        {
            // Empty text and an offline status are dropped with no feedback.
            if (message.Length <= 0 || m_status == ChatStatus.Offline)
            {
                return;
            }

            // The target must match the displayed name of a user who is not offline.
            ChatUser ray = GetUserByName(targetName);
            if (ray == null)
            {
                return;
            }

            string text = message;

            // Strips color, size, italic and bold tags and all line breaks, which multiline mobile
            // input can add. For example, "<i>a\nb</i>" becomes "ab".
            text = Regex.Replace(text, "</?(color|size|i|b)[^>]*>", string.Empty);
            text = text.Replace("\n", string.Empty).Replace("\r", string.Empty);

            // The sender is left null, and the message is sent to ray as Direction.Send.
            m_messageSender.SafeInvoke(new ChatMessage(null, ray, text, ChatMessage.Direction.Send));
            // Forcing a canvas update first sets the scroll position against the current layout; 0
            // is the bottom.
            Canvas.ForceUpdateCanvases();
            m_scrollRect.verticalNormalizedPosition = 0;
        }

        private ChatUser GetUserByName(string name)
        {
            if (OmgMain.Chat != null && OmgMain.Chat.Users != null)
            {
                // The first user whose DisplayedName matches and whose status is not Offline wins.
                // A missing chat or user list gives null.
                return OmgMain.Chat.Users.FirstOrDefault(delegate(ChatUser m)
                {
                    bool result;

                    if (m.DisplayedName == name)
                    {
                        var status = OmgMain.Chat.GetUserStatus(m.NameUID);

                        if (status != ChatStatus.Offline)
                        {
                            result = true;
                            return result;
                        }
                    }

                    result = false;
                    return result;
                });
            }

            return null;
        }

        private void OnChatItemClick(string targetName)
        {
            ChangeTargetUser(targetName, true);
        }

        private void FocusMessageInput()
        {
            m_messageInput.Select();
            m_messageInput.ActivateInputField();
        }

        private void DisplayTextOutlineAndShadow(bool display)
        {
            // Outline derives from Shadow in Unity UI, so the second loop reaches outlines too,
            // and both loops set the same value. Only active children are found.
            foreach (Outline outline in m_viewportCanvasGroup.GetComponentsInChildren<Outline>())
            {
                outline.enabled = display;
            }

            foreach (Shadow shadow in m_viewportCanvasGroup.GetComponentsInChildren<Shadow>())
            {
                shadow.enabled = display;
            }
        }
    }
}
