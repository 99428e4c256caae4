/*
 * Shows one chat status in a list entry by passing its text and icon to StatusInfo.ApplyStatus. On
 * mobile platforms Awake also raises the entry's minimum height and font size.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Chat;
using Pelnerix.OMG.UI.Chat;

namespace Assets.Art.UI.NewUI.Code.Chat.ContactList
{
	internal class StatusItem : MonoBehaviour
	{
		[SerializeField]
		private Text m_text;
		[SerializeField]
		private Image m_icon;

		[SerializeField, Header("Mobile")]
		private float m_minHeight = 80f;
		[SerializeField]
		private int m_textFontSize = 50;

		public void Set(ChatStatus status, ChatUI.StatusInfo info)
		{
			info.ApplyStatus(status, m_text, m_icon);
		}

		private void Awake()
		{
			if (Application.isMobilePlatform)
			{
				GetComponent<LayoutElement>().minHeight = m_minHeight;
				m_text.fontSize = m_textFontSize;
			}
		}
	}
}
