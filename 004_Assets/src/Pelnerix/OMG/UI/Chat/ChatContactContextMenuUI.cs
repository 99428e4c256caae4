/*
 * Context menu of actions on a chat contact. It builds on ContextMenuUI, which destroys the menu
 * after a button click or a click outside it. Each button's click event is exposed so the caller
 * can attach the action. The Set* methods show or hide single buttons before the menu is used. On
 * mobile platforms Awake enlarges the menu and every button. The send button is optional and
 * null-checked everywhere, while the other buttons must be assigned.
 */
using Assets.Code.Core.Extensions;
using Assets.Code.Core.UI;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace Pelnerix.OMG.UI.Chat
{
    public class ChatContactContextMenuUI : ContextMenuUI
    {
        #region Serialized Fields

        [SerializeField]
        Button m_sendButton;

        [SerializeField]
        Button m_muteButton;

        [SerializeField]
        Button m_unmuteButton;

        [SerializeField]
        Button m_removeButton;

        [SerializeField]
        Button m_defyButton;

        [SerializeField]
        Button m_watchButton;

        [SerializeField]
        Button m_kickWatcherButton;

        [SerializeField]
        private Button m_inviteToWatchButton;

        #endregion

        #region Public Members

        /// <summary>
        /// Returns the button's own onClick event, so listeners added through these properties are
        /// invoked by the button itself.
        /// </summary>
        public Button.ButtonClickedEvent onSendClick
        {
            get { return m_sendButton.onClick; }
        }

        public Button.ButtonClickedEvent onMuteClick
        {
            get { return m_muteButton.onClick; }
        }

        public Button.ButtonClickedEvent onUnmuteClick
        {
            get { return m_unmuteButton.onClick; }
        }

        public Button.ButtonClickedEvent onRemoveClick
        {
            get { return m_removeButton.onClick; }
        }

        public Button.ButtonClickedEvent onDefyClick
        {
            get { return m_defyButton.onClick; }
        }

        public Button.ButtonClickedEvent onWatchClick
        {
            get { return m_watchButton.onClick; }
        }

        public Button.ButtonClickedEvent onKickWatcherClick
        {
            get { return m_kickWatcherButton.onClick; }
        }

        public Button.ButtonClickedEvent onInviteToWatchClick
        {
            get { return m_inviteToWatchButton.onClick; }
        }
        #endregion

        #region Unity APIs

        /// <summary>
        /// On mobile the menu is set 550 wide, and each button gets a minimum and preferred height
        /// of 80 and a label size of 42. Only the send button is null-checked; any other unassigned
        /// button throws here. The mute pair is then hidden through SetMutable.
        /// </summary>
        private new void Awake()
        {
            // Decides by the running platform, unlike ContactItemUI, which reads
            // PlayerPreferences.UseMobileUI.
            if (Application.isMobilePlatform)
            {
                gameObject.GetComponent<RectTransform>().SetWidth(550);

                if (m_sendButton != null)
                    m_sendButton.GetComponent<LayoutElement>().minHeight = 80;
                
				m_muteButton.GetComponent<LayoutElement>().minHeight = 80;
				m_unmuteButton.GetComponent<LayoutElement>().minHeight = 80;
				m_removeButton.GetComponent<LayoutElement>().minHeight = 80;
				m_defyButton.GetComponent<LayoutElement>().minHeight = 80;
				m_watchButton.GetComponent<LayoutElement>().minHeight = 80;
                m_kickWatcherButton.GetComponent<LayoutElement>().minHeight = 80;
                m_inviteToWatchButton.GetComponent<LayoutElement>().minHeight = 80;

                if (m_sendButton != null)
                    m_sendButton.GetComponent<LayoutElement>().preferredHeight = 80;

				m_muteButton.GetComponent<LayoutElement>().preferredHeight = 80;
				m_unmuteButton.GetComponent<LayoutElement>().preferredHeight = 80;
				m_removeButton.GetComponent<LayoutElement>().preferredHeight = 80;
				m_defyButton.GetComponent<LayoutElement>().preferredHeight = 80;
				m_watchButton.GetComponent<LayoutElement>().preferredHeight = 80;
                m_kickWatcherButton.GetComponent<LayoutElement>().preferredHeight = 80;
                m_inviteToWatchButton.GetComponent<LayoutElement>().preferredHeight = 80;

                if (m_sendButton != null)
                    m_sendButton.GetComponentInChildren<BetterText>().fontSize = 42;

				m_muteButton.GetComponentInChildren<BetterText>().fontSize = 42;
                m_unmuteButton.GetComponentInChildren<BetterText>().fontSize = 42; 
				m_removeButton.GetComponentInChildren<BetterText>().fontSize = 42;
				m_defyButton.GetComponentInChildren<BetterText>().fontSize = 42;
				m_watchButton.GetComponentInChildren<BetterText>().fontSize = 42;
                m_kickWatcherButton.GetComponentInChildren<BetterText>().fontSize = 42;
                m_inviteToWatchButton.GetComponentInChildren<BetterText>().fontSize = 42;
            }
            // SetMutable hides both the mute and unmute buttons whatever value is passed.
            SetMutable(true);
        }

        private new void Update()
        {
            // close window if we click outside the context menu
            transform.ClickAnyWhereExcept(new System.Action(Close));
        }

        #endregion

        /// <summary>
        /// When no send button is assigned, the call has no effect.
        /// </summary>
        public void SetCanSendMessage(bool canSend)
        {
            if (m_sendButton != null)
                m_sendButton.gameObject.SetActive(canSend);
        }

        /// <summary>
        /// Deactivates both buttons regardless of the mutable argument, so neither is shown after
        /// this call.
        /// </summary>
        public void SetMutable(bool mutable)
        {
            m_muteButton.gameObject.SetActive(false);
            m_unmuteButton.gameObject.SetActive(false);
        }

        /// <summary>
        /// Each of these setters activates or deactivates exactly one button's GameObject, and each
        /// expects that button to be assigned.
        /// </summary>
        public void SetDefiable(bool defiable)
        {
            m_defyButton.gameObject.SetActive(defiable);
        }

        public void SetWatchable(bool watchable)
        {
            m_watchButton.gameObject.SetActive(watchable);
        }

        public void SetKickable(bool kickable)
        {
            m_kickWatcherButton.gameObject.SetActive(kickable);
        }

        public void SetInvitable(bool invitable)
        {
            m_inviteToWatchButton.gameObject.SetActive(invitable);
        }


    }
}
