/*
 * Rematch proposal card that shows the proposer's name. It closes itself on accept, on reject or
 * after a timeout, and it disables its buttons once closed.
 */
using System.Collections;
using Assets.Code.Chat;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
    public class ReDefyProposalNotification : AbstractChatNotification
    {
        [SerializeField]
        Text m_text;

        [SerializeField]
        Button m_buttonAccept, m_buttonReject;

        public Button.ButtonClickedEvent onClickAccept { get { return m_buttonAccept.onClick; } }
        public Button.ButtonClickedEvent onClickReject { get { return m_buttonReject.onClick; } }

        [SerializeField]
        int m_timeBeforeAutoClose = 8;

        protected override void Awake()
        {
            base.Awake();
            // These Close listeners are added in Awake, before NotificationUI adds the caller's
            // accept and reject callbacks, so either button closes the card as well as reporting
            // the choice.
            onClickAccept.AddListener(Close);
            onClickReject.AddListener(Close);

            // With the default of 8, Close runs 8 seconds after Awake; a value of 0 or less turns
            // auto-close off.
            if (m_timeBeforeAutoClose > 0)
            {
                StartCoroutine(AutoClose());
            }
        }

        public override void SetFromUser(ChatUser user)
        {
            base.SetFromUser(user);
            m_text.text = GameSingleton.GetText(i18nTextKey.UI_CHAT_REMATCH_PROPOSAL, FromUser.NameUID);
        }

        IEnumerator AutoClose()
        {
            yield return new WaitForSeconds(m_timeBeforeAutoClose);
            Close();
        }

        public override void Close()
        {
            base.Close();
            // Disabling both buttons after closing stops further accept or reject clicks on the
            // closed card.
            m_buttonAccept.interactable = false;
            m_buttonReject.interactable = false;

        }

        public void EnableAccept(bool enable)
        {
            m_buttonAccept.interactable = enable;
        }
    }
}
