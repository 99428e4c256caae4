/*
 * One selectable row in the dialog list that shows a chat dialog's text and reports its toggle
 * changes through OnToggleChanged.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Datas.Customisation;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Custo
{
	public class Dialog : MonoBehaviour
	{
		[SerializeField]
		private Text m_text;

		[SerializeField]
		private Toggle m_toggle;

		[SerializeField]
		private int m_overrideFontSizeForMobile;

		public Action<Dialog> OnToggleChanged;

		private ChatDialogCustomisation m_dialog;

		public ChatDialogCustomisation DialogCusto
		{
			get
			{
				return m_dialog;
			}
		}

		public Toggle Toggle
		{
			get
			{
				return m_toggle;
			}
		}

		private void Start()
		{
			((UnityEvent<bool>)m_toggle.onValueChanged).AddListener(delegate(bool value)
			{
				OnToggleChanged.SafeInvoke(this);
			});
			// A value of 0 means no override. On the mobile UI the text best-fits between 10 and
			// the override size.
			if (m_overrideFontSizeForMobile != 0 && PlayerPreferences.UseMobileUI)
			{
				m_text.fontSize = m_overrideFontSizeForMobile;
				m_text.resizeTextForBestFit = true;
				m_text.resizeTextMaxSize = m_overrideFontSizeForMobile;
				m_text.resizeTextMinSize = 10;
			}
		}

		/// <summary>
		/// The row keeps the customisation so DialogWindow can read it back through DialogCusto
		/// when counting selections.
		/// </summary>
		public void setInfo(ChatDialogCustomisation dialog)
		{
			m_dialog = dialog;
			m_text.text = dialog.GetDisplayText(null);
		}
	}
}
