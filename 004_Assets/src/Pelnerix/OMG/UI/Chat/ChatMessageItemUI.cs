/*
 * Renders one chat message as rich text and reports the shown user name when clicked.
 * Set(ChatMessage) builds the text from the item's own m_messageType, not the message's type. Sent
 * and received messages get a bold, colored name prefix, challenges a bold uncolored one, and
 * anything else plain text. The private Set(string) then stores the text and, with auto size on,
 * sizes the item to fit.
 */
using System;
using System.Text.RegularExpressions;
using Assets.Code.Chat;
using Assets.Code.Core.UI;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Pelnerix.OMG.UI.Chat
{
    public class ChatMessageItemUI : MonoBehaviour , IPointerClickHandler
    {
        public event Action<string> OnClick;

        /// <summary>
        /// Turning this off leaves the LayoutElement and panel at their authored sizes.
        /// </summary>
        [SerializeField] private bool m_autoSize = true;
        [SerializeField] private Text m_text;
        [SerializeField] private RectTransform m_panel;
        [SerializeField] private float m_margin;
        [SerializeField] protected ChatMessage.Direction m_messageType;

        private string m_name = string.Empty;

        private void Set(string text)
        {
            m_text.text = text;
            LayoutText();
        }

        private void LayoutText()
        {
            if (!m_autoSize)
            {
                return;
            }

            // The preferred height goes to the LayoutElement, which must be on this object, so a
            // parent layout gives the item room. The panel takes both width and height.
            Vector2 preferredSize = TextUtils.GetPreferredSizeForText(transform, m_text, m_margin);
            GetComponent<LayoutElement>().preferredHeight = preferredSize.y;
            m_panel.sizeDelta = preferredSize;
        }

        /// <summary>
        /// Reads the panel's current rect, which LayoutText has sized when auto size is on.
        /// </summary>
        public float Height
        {
            get { return m_panel.rect.height; }
        }

        public virtual void Set(ChatMessage message)
        {
            // Example: a white Color becomes "FFFFFFFF", written as <color=#FFFFFFFF>.
            string htmlStringRGBA = ColorUtility.ToHtmlStringRGBA(message.Color);

            // Removes color, size, italic and bold tags typed in the message, so only the prefix
            // built here carries styling. For example, "<b>hi</b>" becomes "hi".
            string text = Regex.Replace(message.Text, "</?(color|size|i|b)[^>]*>", string.Empty);

            switch (m_messageType)
            {
                case ChatMessage.Direction.Send:
                {
                    Set(string.Concat(new string[]
                    {
                        "<color=#",
                        htmlStringRGBA,
                        "><b>",
                        GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_CHAT_TO),
                        " ",
                        message.Target.DisplayedName,
                        GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_CHAT_SEPARATOR),
                        "</b></color>",
                        text
                    }));
                    // m_name feeds OnClick, so clicking a sent line reports its target.
                    m_name = message.Target.DisplayedName;
                    break;
                }
                case ChatMessage.Direction.Receive:
                {
                    Set(string.Concat(new string[]
                    {
                        "<color=#",
                        htmlStringRGBA,
                        "><b>",
                        message.Sender.DisplayedName,
                        GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_CHAT_SEPARATOR),
                        "</b></color>",
                        text
                    }));
                    m_name = message.Sender.DisplayedName;
                    break;
                }
                // The challenge cases don't set m_name, so a click reports whatever name the item
                // held before, or an empty name on a fresh item.
                case ChatMessage.Direction.ChallengeSent:
                {
                    Set(string.Concat(new string[]
                    {
                        "<b>",
                        GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_CHAT_TO),
                        " ",
                        message.Target.DisplayedName,
                        " : </b>",
                        text
                    }));
                    break;
                }
                case ChatMessage.Direction.ChallengeReceived:
                {
                    Set("<b>" + message.Sender.DisplayedName + " : </b>" + text);
                    break;
                }
                default:
                {
                    Set(text);
                    break;
                }
            }  
        }

        public ChatMessage.Direction MessageType
        {
            get { return m_messageType; }
        }
        #region IPointerClickHandler implementation

        public void OnPointerClick(PointerEventData eventData)
        {
            OnClick.SafeInvoke(m_name);
        }

        #endregion

        public string Text
        {
            get { return m_text.text; }
        }
    }
}
