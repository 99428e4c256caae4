/*
 * Keeps one component pool of chat message items per message direction, each built from the
 * template whose MessageType names that direction. GetItem hands out a free item from the matching
 * pool, and ReleaseItem gives it back, hides it and detaches it from its parent.
 */
using System.Collections.Generic;
using Pelnerix.OMG.UI.Chat;
using Assets.Code.Chat;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

namespace Assets.Code.Game.UI.Chat.Conversation
{
    public class ChatMessageUIFactory
	{
		private readonly Dictionary<ChatMessage.Direction, ComponentPool<ChatMessageItemUI>> m_messagePools = new Dictionary<ChatMessage.Direction, ComponentPool<ChatMessageItemUI>>();
		
	    public ChatMessageUIFactory(ChatMessageItemUI[] templates)
		{
            // Two templates with the same MessageType make Dictionary.Add throw, so each direction
            // may appear only once.
            foreach (ChatMessageItemUI chatMessageItemUI in templates)
			{
				RegisterPoolForMessage(chatMessageItemUI.MessageType, chatMessageItemUI);
			}
		}

		public ChatMessageItemUI GetItem(ChatMessage.Direction messageType)
		{
            ComponentPool<ChatMessageItemUI> messagePool = GetMessagePool(messageType);
            // A direction with no registered template gives null instead of an item.
            if (messagePool == null)
            {
                return null;
            }
			return messagePool.getFreeItem(out bool reused);
		}

        public void ReleaseItem(ChatMessageItemUI ui)
		{
			// Unity's bool conversion skips null or destroyed items, and an item with no matching
			// pool is still hidden and detached.
			if (ui)
			{
                ComponentPool<ChatMessageItemUI> messagePool = GetMessagePool(ui.MessageType);
				if (messagePool != null)
				{
					messagePool.releaseItem(ui);
				}
				ui.gameObject.SetActive(false);
				ui.transform.SetParent(null, Vector3.zero, Vector3.one);
			}
		}

        private void RegisterPoolForMessage(ChatMessage.Direction direction, ChatMessageItemUI template)
		{
            // The pool is named after the direction, e.g. "chatPool_Send".
            ComponentPool<ChatMessageItemUI> value = new ComponentPool<ChatMessageItemUI>("chatPool_" + direction, template);
			m_messagePools.Add(direction, value);
		}

        private ComponentPool<ChatMessageItemUI> GetMessagePool(ChatMessage.Direction messageType)
		{
            ComponentPool<ChatMessageItemUI> result;
			m_messagePools.TryGetValue(messageType, out result);
			return result;
		}
	}
}
