/*
 * Runs a dropdown with two filter buttons: one toggles whether disconnected contacts are hidden,
 * the other whether only spectators are shown. Each property setter stores its flag and relabels
 * its button with localized text for the opposite choice. Awake resizes the controls for the
 * mobile UI when it is in use, wires each button to flip its flag and then close the window, and
 * starts with both flags false and the window closed. Other code can subscribe to the same button
 * clicks through onClickHideDisconnected and onClickShowOnlySpectators.
 */
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.i18n;

namespace Assets.Code.Game.UI.Chat.ContactList
{
	public class FilterDropDown : MonoBehaviour
	{
		[SerializeField, Header("window")]
		private GameObject m_filterDropdown;
		[SerializeField]
		private Button m_filterArrowButton;

		[SerializeField, Header("button show/hide disconnect")]
		private Button m_hideDisconnectedButton;
		[SerializeField]
		private Text m_hideDisconnectedButtonText;

		[Header("button show/hide only spectators")]
		[SerializeField]
		private Button m_showOnlySpectatorsButton;
		[SerializeField]
		private Text m_showOnlySpectatorsButtonText;

		private bool m_hideDisconnected;
		private bool m_ShowOnlySpectators;
		private bool m_open;

		[Header("Mobile")]
		[SerializeField]
		private float m_mobileButtonHeight = 120f;
		[SerializeField]
		private int m_mobileButtonFontSize = 40;

		public bool HideDisconnected
		{
			get
			{
				return m_hideDisconnected;
			}
			private set
			{
				m_hideDisconnected = value;
				// While disconnected contacts are hidden, the label offers to show them, and the
				// other way round.
				m_hideDisconnectedButtonText.text = m_hideDisconnected ? GameSingleton.GetText(i18nTextKey.UI_CHAT_SHOW_DISCONNECTED) : GameSingleton.GetText(i18nTextKey.UI_CHAT_HIDE_DISCONNECTED);
			}
		}

		public bool ShowOnlySpectators
		{
			get
			{
				return m_ShowOnlySpectators;
			}
			set
			{
				m_ShowOnlySpectators = value;
				// Follows the same pattern: while the filter is on, the label offers to turn it
				// off.
				m_showOnlySpectatorsButtonText.text = m_ShowOnlySpectators ? GameSingleton.GetText(i18nTextKey.UI_CHAT_SHOW_NOT_ONLY_SPECTATORS) : GameSingleton.GetText(i18nTextKey.UI_CHAT_SHOW_ONLY_SPECTATORS);
			}
		}

		public Button.ButtonClickedEvent onClickHideDisconnected
		{
			get
			{
				return this.m_hideDisconnectedButton.onClick;
			}
		}

		public Button.ButtonClickedEvent onClickShowOnlySpectators
		{
			get
			{
				return this.m_showOnlySpectatorsButton.onClick;
			}
		}

		private void Awake()
		{
			if (PlayerPreferences.UseMobileUI)
			{
				m_filterDropdown.rectTransform().SetWidth(700);
				m_hideDisconnectedButton.GetComponent<LayoutElement>().preferredHeight = m_mobileButtonHeight;
				m_hideDisconnectedButtonText.fontSize = m_mobileButtonFontSize;
				m_showOnlySpectatorsButton.GetComponent<LayoutElement>().preferredHeight = m_mobileButtonHeight;
				m_showOnlySpectatorsButtonText.fontSize = m_mobileButtonFontSize;
			}

			m_filterArrowButton.onClick.AddListener(this.SwapOpen);

			// Set through the property rather than the field, so the button label is filled in at
			// startup.
			this.HideDisconnected = false;
			// This flip is registered before Close and before any listener other code adds later,
			// so later listeners read the new value.
			this.onClickHideDisconnected.AddListener(() => this.HideDisconnected = !this.HideDisconnected);
			this.onClickHideDisconnected.AddListener(() => this.Close());

			this.ShowOnlySpectators = false;
			this.onClickShowOnlySpectators.AddListener(() => this.ShowOnlySpectators = !this.ShowOnlySpectators);
			this.onClickShowOnlySpectators.AddListener(() => this.Close());
			// m_open is forced true so that Close goes through SwapOpen and deactivates the
			// window, whatever state the scene left it in.
			m_open = true;
			this.Close();
		}

		private void SwapOpen()
		{
			m_open = !m_open;
			m_filterDropdown.SetActive(m_open);
		}

		private void Close()
		{
			if (m_open)
			{
				SwapOpen();
			}
		}

		private void Open()
		{
			if (!m_open)
			{
				SwapOpen();
			}
		}
	}
}
