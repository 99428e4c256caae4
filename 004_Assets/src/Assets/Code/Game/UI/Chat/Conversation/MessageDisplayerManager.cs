/*
 * Keeps every chat message in an ordered list, but gives UI objects only to a contiguous window of
 * at most m_maxMessageCount of them, starting at m_startIndex. Two spacer layout elements stand in
 * for the messages above and below that window. They use heights cached in each
 * MessageDisplayInfo, so the scroll content keeps roughly its full height. Update, called from
 * outside, compares the scroll position with thresholds derived from the spacer heights. It then
 * shifts the window by m_rotationCount, freeing items on one side and taking pooled items from the
 * factory on the other. AddMessage extends the list and either shows the new message or only grows
 * the bottom spacer.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.UI.Chat;
using Assets.Code.Chat;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

namespace Assets.Code.Game.UI.Chat.Conversation
{
    public class MessageDisplayerManager
    {
        /// <summary>
        /// Per-message record. Height is kept after the UI is released, so the spacers can still be
        /// grown or shrunk for messages that have no UI; Ui is null while the message is outside
        /// the window.
        /// </summary>
        private class MessageDisplayInfo
        {
            private ChatMessage m_message;

            private ChatMessageItemUI m_ui;

            public float Height { get; set; }

            public ChatMessage Message { get { return m_message;} }

            public ChatMessageItemUI Ui
            {
                get { return m_ui;}
                set { m_ui = value; }
            }

            public MessageDisplayInfo(ChatMessage message)
            {
                m_message = message;
            }
        }

        public event Action<string> OnMessageClicked;

        private RectTransform m_messagePanel;
        private ScrollRect m_scrollRect;
        private LayoutElement m_topPlacebo;
        private LayoutElement m_bottomPlacebo;

        /// <summary>
        /// Pool that hands out message items by message type; each item taken from it goes back
        /// through FreeMessageUi.
        /// </summary>
        private ChatMessageUIFactory m_messageUIFactory;

        private float m_totalHeight;
        /// <summary>
        /// Index in m_messagesInfos of the first message in m_currentDisplayedMessages; the window
        /// covers m_startIndex up to m_startIndex plus the displayed count minus one.
        /// </summary>
        private int m_startIndex;

        /// <summary>
        /// When true, newly created items get their Outline and Shadow turned off in
        /// CreateMessageUi; items already on screen are not updated by the setter.
        /// </summary>
        private bool m_inputFocused;

        /// <summary>
        /// Defaults only; the constructor overwrites both.
        /// </summary>
        private int m_maxMessageCount = 15;
        private int m_rotationCount = 5;

        private List<MessageDisplayInfo> m_messagesInfos = new List<MessageDisplayInfo>();
        /// <summary>
        /// The window in display order, each entry holding a live Ui.
        /// </summary>
        private readonly List<MessageDisplayInfo> m_currentDisplayedMessages = new List<MessageDisplayInfo>();
        private readonly ChatUserColorManager m_userColorManager = new ChatUserColorManager();

        public bool InputFocused
        {
            get { return m_inputFocused;}
            set { m_inputFocused = value; }
        }

        public MessageDisplayerManager(ScrollRect scrollRect, RectTransform messagePanel, LayoutElement topPlacebo, LayoutElement bottomPlacebo, ChatMessageUIFactory messageUIFactory, int maxMessageCount, int rotationCount)
        {

            m_scrollRect = scrollRect;
            m_messagePanel = messagePanel;
            m_topPlacebo = topPlacebo;
            m_bottomPlacebo = bottomPlacebo;
            m_messageUIFactory = messageUIFactory;
            m_maxMessageCount = maxMessageCount;
            m_rotationCount = rotationCount;
        }

        /// <summary>
        /// ComputeNewStartIndex returns -1 while the scroll position lies between both thresholds,
        /// so on most frames nothing is rebuilt.
        /// </summary>
        public void Update()
        {
            int index = ComputeNewStartIndex(m_scrollRect.verticalNormalizedPosition);
            if (index >= 0 && index != m_startIndex)
            {
                Debug.Log(m_scrollRect.verticalNormalizedPosition + " " + index);
                AdjustContentWithStartIndex(index);
            }
        }

        /// <summary>
        /// Only going offline matters here: the user's colour is handed back to the colour manager.
        /// </summary>
        public void ChangeContactStatus(string userId, ChatStatus status, ChatUI.StatusInfo mStatusInfo)
        {
            if (status == ChatStatus.Offline)
            {
                m_userColorManager.ReleaseColorForUser(userId);
            }
        }

        /// <summary>
        /// Freeing from the end means each RemoveAt leaves the earlier indices unchanged.
        /// </summary>
        public void ClearMessageList()
        {
            while (m_currentDisplayedMessages.Count > 0)
            {
                FreeMessageInDisplayedList(m_currentDisplayedMessages.Count - 1);
            }
            // Both spacers go back to zero because no message lies outside the window any more.
            m_topPlacebo.preferredHeight = 0.0f;
            m_bottomPlacebo.preferredHeight = 0.0f;
            
            m_currentDisplayedMessages.Clear();
            // m_messagesInfos is cleared as well, so the next window starts again at index 0.
            m_messagesInfos.Clear();
            m_startIndex = 0;
        }

        /// <summary>
        /// Only the displayed window is scanned, and the matching entries stay in m_messagesInfos.
        /// The i-- after a removal re-checks the entry that slid into slot i, so with matches at
        /// slots 0 and 1 both are freed and neither is skipped.
        /// </summary>
        public void RemoveMessage(ChatMessage.Direction type)
        {
            for (int i = 0; i < m_currentDisplayedMessages.Count; i++)
            {
                ChatMessageItemUI mUi = m_currentDisplayedMessages[i].Ui;
                if (mUi.MessageType == type)
                {
                    FreeMessageInDisplayedList(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Returns the created item, or null when the message was only recorded (scrolled up with a
        /// full window) or the factory had no item for its type.
        /// </summary>
        public ChatMessageItemUI AddMessage(ChatMessage message)
        {
            MessageDisplayInfo messageInfo = new MessageDisplayInfo(message);
            m_messagesInfos.Add(messageInfo);
            
            // scroll mais pas tout en bas
            if (m_scrollRect.verticalNormalizedPosition >= 0.0001f && m_currentDisplayedMessages.Count >= m_maxMessageCount)
            {
                float uiHeight = GetMessageUiHeight(message);
                m_bottomPlacebo.preferredHeight = Math.Max(0.0f, m_bottomPlacebo.preferredHeight + uiHeight);
                messageInfo.Height = uiHeight;
                
                m_totalHeight += uiHeight;
                return null;
            }
            // Fires when the window does not reach the entry just before the new one, meaning
            // messages below the window would be skipped when the new item is appended.
            if (m_startIndex + m_currentDisplayedMessages.Count < m_messagesInfos.Count - 1)
            {
                Debug.LogWarning("[Chat] Scroll is at bottom but last message is not displayed");
            }
            
            // si on a trop de messages on supprime le premier
            if (m_currentDisplayedMessages.Count >= m_maxMessageCount)
            {
                ComputeTopPlaceboHeight(1);
                FreeMessageInDisplayedList(0);
                m_startIndex++;
            }
            
            // et on ajoute le message
            ChatMessageItemUI ui = CreateMessageUi(messageInfo);
            // A failed creation undoes the Add, so m_messagesInfos keeps no entry without a
            // height.
            if (ui == null)
            {
                m_messagesInfos.Remove(messageInfo);
                return null;
            }
            m_currentDisplayedMessages.Add(messageInfo);
            messageInfo.Height = ui.Height;
            m_totalHeight += ui.Height;
            return ui;
        }

        /// <summary>
        /// Measures a message by laying it out on a pooled item placed last in the panel, reading
        /// Height, then returning the item to the pool; gives 0 when the factory has no item for
        /// the type.
        /// </summary>
        private float GetMessageUiHeight(ChatMessage message)
        {
            ChatMessageItemUI messageUI = m_messageUIFactory.GetItem(message.Type);
            if (messageUI == null)
            {
                return 0.0f;
            }
            messageUI.gameObject.SetActive(true);
            messageUI.gameObject.transform.SetParent(m_messagePanel, Vector3.zero, Vector3.one);
            messageUI.transform.SetSiblingIndex(m_messagePanel.childCount - 1);
            messageUI.Set(message);
            float height = messageUI.Height;
            FreeMessageUi(messageUI);
            return height;
        }

        /// <summary>
        /// With first, the item goes to sibling index 1, right after the panel's first child, for
        /// prepending at the top; otherwise it goes to childCount - 2, right before the last child,
        /// for appending at the bottom. The colour is assigned before Set so the item shows it.
        /// </summary>
        private ChatMessageItemUI CreateMessageUi(MessageDisplayInfo messageInfo, bool first = false)
        {
            ChatMessageItemUI messageUi = m_messageUIFactory.GetItem(messageInfo.Message.Type);
            if (messageUi == null)
            {
                return null;
            }
            messageInfo.Ui = messageUi;
            messageUi.gameObject.transform.SetParent(m_messagePanel, Vector3.zero, Vector3.one);
            messageUi.gameObject.SetActive(true);
            messageInfo.Message.Color = m_userColorManager.GetColorForMessage(messageInfo.Message);
            messageUi.Set(messageInfo.Message);
            messageUi.GetComponentInChildren<Outline>().enabled = !m_inputFocused;
            messageUi.GetComponentInChildren<Shadow>().enabled = !m_inputFocused;
            if (first)
            {
                messageUi.transform.SetSiblingIndex(1);
            }
            else
            {
                messageUi.transform.SetSiblingIndex(m_messagePanel.childCount - 2);
            }
            // Removed again in FreeMessageUi, so a pooled item that is reused does not carry this
            // handler twice.
            messageUi.OnClick += OnMessageUiClicked;
            return messageUi;
        }

        /// <summary>
        /// Out-of-range indices are ignored, which lets callers loop a fixed count even when fewer
        /// items remain.
        /// </summary>
        private void FreeMessageInDisplayedList(int index)
        {
            if (index >= m_currentDisplayedMessages.Count || index < 0)
            {
                return;
            }

            MessageDisplayInfo info = m_currentDisplayedMessages[index];
            FreeMessageUi(info.Ui);
            info.Ui = null;
            m_currentDisplayedMessages.RemoveAt(index);
        }

        private void FreeMessageUi(ChatMessageItemUI ui)
        {
            // The Unity object check skips unsubscribing for a null or destroyed item; the item is
            // handed to the factory in either case.
            if (ui)
            {
                ui.OnClick -= OnMessageUiClicked;
            }
            m_messageUIFactory.ReleaseItem(ui);
        }

        private void OnMessageUiClicked(string name)
        {
            OnMessageClicked.SafeInvoke(name);
        }

        /// <summary>
        /// Grows the bottom spacer by the heights of the last recycleCount displayed items, which
        /// the caller frees next; with fewer items than recycleCount the spacer is reset to 0
        /// instead. E.g. last heights 40 and 60 with recycleCount 2 add 100.
        /// </summary>
        private void ComputeBottomPlaceboHeight(int recycleCount)
        {
            if (m_currentDisplayedMessages == null || m_currentDisplayedMessages.Count < recycleCount)
            {
                m_bottomPlacebo.preferredHeight = 0.0f;
                return;
            }

            float height = 0.0f;
            for (int i = 1; i <= recycleCount && i <= m_currentDisplayedMessages.Count; i++)
            {
                height += m_currentDisplayedMessages[m_currentDisplayedMessages.Count - i].Height;
            }

            m_bottomPlacebo.preferredHeight = Math.Max(0.0f, m_bottomPlacebo.preferredHeight + height);
        }

        /// <summary>
        /// Same for the top spacer, summing the first recycleCount items; it resets to 0 only when
        /// nothing is displayed and otherwise sums the items that exist.
        /// </summary>
        private void ComputeTopPlaceboHeight(int recycleCount)
        {
            if (m_currentDisplayedMessages == null || m_currentDisplayedMessages.Count < 1)
            {
                m_topPlacebo.preferredHeight = 0.0f;
                return;
            }

            float height = 0.0f;
            for (int i = 0; i < recycleCount && i < m_currentDisplayedMessages.Count; i++)
            {
                height += m_currentDisplayedMessages[i].Height;
            }

            m_topPlacebo.preferredHeight = Math.Max(0.0f, m_topPlacebo.preferredHeight + height);
        }

        /// <summary>
        /// In a ScrollRect, 1 is the top and 0 the bottom. With content height H, viewport V,
        /// bottom spacer B and top spacer T, the down threshold reduces to B/(H-V) and the up
        /// threshold to 1 - T/(H-V), each moved by 0.0001. E.g. H=1000, V=400, B=150, T=120 give
        /// 0.2501 and 0.7999.
        /// </summary>
        private int ComputeNewStartIndex(float scrollBarRatio)
        {
            if (m_messagesInfos == null)
            {
                return -1;
            }

            float downChangeThreshold = (1 - ((m_messagePanel.rect.height - m_scrollRect.viewport.rect.height - m_bottomPlacebo.preferredHeight) / (m_messagePanel.rect.height - m_scrollRect.viewport.rect.height))) + 0.0001f;
            float upChangeThreshold = ((m_messagePanel.rect.height - m_topPlacebo.preferredHeight - m_scrollRect.viewport.rect.height) / (m_messagePanel.rect.height - m_scrollRect.viewport.rect.height)) - 0.0001f;
            if (scrollBarRatio < downChangeThreshold)
            {
                // Moves down by m_rotationCount but never past the last full window. E.g. 40
                // messages, max 15, rotation 5: start 10 gives 15, and start 22 gives min(25, 27)
                // = 25.
                return Math.Max(0, Math.Min(m_messagesInfos.Count - m_maxMessageCount, m_startIndex + m_rotationCount));
            }
            else if (scrollBarRatio > upChangeThreshold)
            {
                // Moves up by m_rotationCount, stopping at 0.
                return Math.Max(0, m_startIndex - m_rotationCount);
            }
            return -1;
        }

        /// <summary>
        /// In both branches, spacer heights are computed from the items before they are freed, and
        /// the cached heights of the new items are then taken back out of the opposite spacer.
        /// </summary>
        private void AdjustContentWithStartIndex(int newStartIndex)
        {
            if (newStartIndex < 0)
            {
                return;
            }
            if (newStartIndex < m_startIndex) // add messages at top and delete messages at bottom
            {
                int aMessagesCount = m_startIndex - newStartIndex;
                
                ComputeBottomPlaceboHeight(aMessagesCount);
                
                for (int i = 0; i < aMessagesCount; i++)
                {
                    FreeMessageInDisplayedList(m_currentDisplayedMessages.Count - 1);
                }
              
                List<MessageDisplayInfo> addedMessages = GetMessages(newStartIndex, aMessagesCount);
                // Walking the fetched range backwards while inserting at 0 keeps the list
                // chronological, and sibling index 1 keeps the panel in the same order.
                for (int i = addedMessages.Count; i > 0; i--)
                {
                    CreateMessageUi(addedMessages[i - 1], true);
                    m_currentDisplayedMessages.Insert(0, addedMessages[i - 1]);
                    m_topPlacebo.preferredHeight -= addedMessages[i - 1].Height;
                }
               
                m_startIndex = newStartIndex;
            }
            if (newStartIndex > m_startIndex) // add messages at bottom and delete messages at top
            {
                int aMessagesCount = newStartIndex - m_startIndex;

                ComputeTopPlaceboHeight(aMessagesCount);

                for (int i = 0; i < aMessagesCount; i++)
                {
                    FreeMessageInDisplayedList(0);
                }

                // The old m_startIndex plus the window size is the first index after a full
                // window. E.g. start 10, max 15, new start 15: items 10-14 are freed and 25-29
                // appended.
                List<MessageDisplayInfo> addedMessages = GetMessages(m_startIndex + m_maxMessageCount, aMessagesCount);
                for (int i = 0; i < addedMessages.Count; i++)
                {
                    CreateMessageUi(addedMessages[i], false);
                    m_currentDisplayedMessages.Add(addedMessages[i]);
                    m_bottomPlacebo.preferredHeight -= addedMessages[i].Height;
                }
                m_startIndex = newStartIndex;
            }
        }

        /// <summary>
        /// Returns up to count entries from index onward, clipped at the end of the list; an index
        /// past the end gives an empty list.
        /// </summary>
        private List<MessageDisplayInfo> GetMessages(int index, int count)
        {
            if (m_messagesInfos == null || index >= m_messagesInfos.Count)
            {
                return new List<MessageDisplayInfo>();
            }
            return m_messagesInfos.GetRange(index, Math.Min(m_messagesInfos.Count - index, count));
        }
    }
}
