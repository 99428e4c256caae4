/*
 * Keeps a clickable button laid over the user-name part of a chat input field, which is the text
 * up to its first colon, and raises Onclick when the button is pressed. Each frame, Update moves
 * the button to the field's position raised by the field's height. It also resizes the button to
 * half the field's size plus the offset of the colon character's bottom-right corner.
 */
using System;
using Assets.Code.Core.UI;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Chat.Conversation.InputField
{
    public class ChatUserButtonUI : MonoBehaviourUI
    {
        public event Action Onclick;

        [SerializeField] private PelnerixInputField m_inputField;
        [SerializeField] private Button m_button;

        private RectTransform m_rectTransform;
        private RectTransform m_inputFieldRectTransform;

        private void Awake()
        {
            m_rectTransform = GetComponent<RectTransform>();
            m_inputFieldRectTransform = m_inputField.GetComponent<RectTransform>();

            m_button.onClick.AddListener(() => { Onclick.SafeInvoke(); });
        }

        private void Update()
        {
            if (m_inputField != null)
            {
                transform.localPosition = m_inputFieldRectTransform.localPosition + new Vector3(0f, m_inputFieldRectTransform.sizeDelta.y, 0f);

                int userNameEndCharacterIndex = m_inputField.text.IndexOf(":");
                Vector2 userNameEndPosition = m_inputField.GetBottomRightPositionFromCharaterIndex(userNameEndCharacterIndex);
                m_rectTransform.sizeDelta = m_inputFieldRectTransform.sizeDelta / 2 + new Vector2(userNameEndPosition.x, -userNameEndPosition.y);
            }
        }
    }
}
