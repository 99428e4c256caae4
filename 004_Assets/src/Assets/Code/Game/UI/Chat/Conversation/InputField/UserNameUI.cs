/*
 * A list-row button showing one user name; the selected setter swaps the background between the
 * two serialized colours, and OnOver fires on pointer entry only when the pointer has moved, so
 * rows appearing under a still pointer don't raise it.
 */
using System;
using Assets.Code.Core.UI;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Chat.Conversation.InputField
{
	public class UserNameUI : Button
	{

		[SerializeField]
		private Color m_normal_color;
		[SerializeField]
		private Color m_selected_color;

		[SerializeField]
		private BetterText m_nameText;
		[SerializeField]
		private Image m_bg;

		public event Action<UserNameUI> OnOver;

		private bool m_over;
		private Vector3 m_mousePosition;
		private bool m_selected;

		public void Init(string name, bool selected)
		{
			m_nameText.text = name;
			// Assigned through the property so the background colour updates too.
			this.selected = selected;
		}

		public bool selected
		{
			get
			{
				return m_selected;
			}
			set
			{
				m_selected = value;
				m_bg.color = m_selected ? m_selected_color : m_normal_color;
			}
		}

		public override void OnPointerEnter(PointerEventData eventData)
		{
			if (eventData.delta.magnitude > 0)
			{
				OnOver.SafeInvoke(this);
			}
		}
	}
}
