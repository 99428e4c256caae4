/*
 * Shows a received challenge message with accept and reject buttons, and ties each button's click
 * event to the message's onAccept or onReject callback. Set checks the message type first, then
 * lets the base class render the text, and then adds the two listeners.
 */
using Pelnerix.OMG.UI.Chat;
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Chat;

namespace Assets.Art.UI.NewUI.Code.Chat.Conversation
{
    class ChatDefyReceivedMessageUI : ChatMessageItemUI
    {
        [SerializeField] private Button m_acceptButton;
        [SerializeField] private Button m_rejectButton;

        public Button.ButtonClickedEvent onClickAccept
        {
            get
            {
                return m_acceptButton.onClick;
            }
        }

        public Button.ButtonClickedEvent onClickReject
        {
            get
            {
                return m_rejectButton.onClick;
            }
        }

        public bool EnableAcceptButton
        {
            set
            {
                m_acceptButton.interactable = value;
            }
        }

        public override void Set(ChatMessage message)
        {
            ChatMessageChallengeReceived chatMessage = message as ChatMessageChallengeReceived;
            // Any other message type is logged and leaves the item with no text and no listeners.
            if (chatMessage == null)
            {
                Debug.LogError("Wrong message type, should be ChatMessageChallengeReceived");
                return;
            }

            base.Set(message);

            onClickAccept.AddListener(() => chatMessage.onAccept());
            onClickReject.AddListener(() => chatMessage.onReject());
        }
    }
}
