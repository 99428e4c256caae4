/*
 * Shows a sent challenge message with a cancel button whose click calls the message's onCancel
 * callback.
 */
using Pelnerix.OMG.UI.Chat;
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Chat;

namespace Assets.Art.UI.NewUI.Code.Chat.Conversation
{
    class ChatDefySendMessageUI : ChatMessageItemUI
    {
        [SerializeField] private Button m_cancelButton;

        public Button.ButtonClickedEvent onClickCancel
        {
            get
            {
                return m_cancelButton.onClick;
            }
        }

        public override void Set(ChatMessage message)
        {
            // The base text is set before the type check, so a message of the wrong type is still
            // rendered, only without a cancel listener.
            base.Set(message);

            ChatMessageChallengeSent chatMessage = message as ChatMessageChallengeSent;
            if (chatMessage == null)
            {
                Debug.LogError("Wrong message type, should be ChatMessageChallengeSent");
                return;
            }

            onClickCancel.AddListener(() => (message as ChatMessageChallengeSent).onCancel());
        }
    }
}
