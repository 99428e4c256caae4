/*
 * Shows a dropdown of chat-status toggles alongside a display of the user's current status.
 * Initialize rebuilds one toggle per ChatStatus value from a template. Turning a toggle on reports
 * that status through the supplied callback, updates m_myStatus and closes the window. SetStatus
 * applies a status known from elsewhere to the display and the toggles, and uses
 * m_triggerStatusChanged to keep the callback from firing. Open, Close and SwapOpen keep m_open in
 * step with the window's active state, and while it is open Update hands Close to
 * EventsUtils.ClickAnyWhereExcept with the window's transform.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using Assets.Code.Chat;
using Pelnerix.OMG.UI.Chat;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.ContactList
{
	internal class StatusDropdown : MonoBehaviour
	{
		[SerializeField, Header("window")]
		private GameObject m_statusDropdown;
		[SerializeField]
		private Button m_statusArrowButton;

		[SerializeField, Header("status")]
		private ChatUserInfo m_myStatus;

		[SerializeField]
		private ToggleGroup m_statusGroup;
		[SerializeField]
		private Toggle m_statusTemplate;

		private bool m_open;
		private bool m_triggerStatusChanged = true;

		private void Awake()
		{
			m_statusArrowButton.onClick.AddListener(this.SwapOpen);
			GetComponent<Button>().onClick.AddListener(Open);
			// m_open is forced true so that Close really calls SwapOpen, which deactivates the
			// window and leaves the flag false; otherwise a window left active in the scene would
			// stay shown.
			m_open = true;
			this.Close();
		}

		private void ToggleStatus(ChatStatus status)
		{
			// Toggles are matched by the enum name that CreateStatusToggle gave them. Every toggle
			// with another name is turned off.
			m_statusGroup.transform.AllChildren<Toggle>().ForEach(t => t.isOn = t.name == status.ToString());
		}

		private void Update()
		{
			if (this.m_open)
			{
				EventsUtils.ClickAnyWhereExcept(this.m_statusDropdown.transform, new System.Action(this.Close), false);
			}
		}

		public void Initialize(ChatUI.StatusInfo info, System.Action<ChatStatus> onStatusChanged)
		{
			// Clears toggles from an earlier call, so calling Initialize again does not duplicate
			// entries.
			m_statusGroup.transform.DestroyAllChildren();
			var values = Enums.GetValues<ChatStatus>().ToArray();
			// Starts at index 1 so the first enum value is created last; with values A, B, C the
			// creation order is B, C, A. values[0] is read unconditionally, so ChatStatus must
			// have at least one value.
			for (int i = 1; i < values.Length; ++i)
			{
				CreateStatusToggle(values[i], info, onStatusChanged);
			}
			CreateStatusToggle(values[0], info, onStatusChanged);

		}

		private void CreateStatusToggle(ChatStatus status, ChatUI.StatusInfo info, System.Action<ChatStatus> onStatusChanged, bool isOn = false)
		{
			Toggle toggle = Instantiate(m_statusTemplate);
			toggle.name = status.ToString();
			toggle.GetComponent<StatusItem>().Set(status, info);
			// Close runs on every value change, including a toggle turning off. The callback and
			// the m_myStatus update run only when a toggle turns on while m_triggerStatusChanged
			// is set.
			toggle.onValueChanged.AddListener(
				selected =>
				{
					if (selected)
					{
						if (m_triggerStatusChanged)
						{
							onStatusChanged?.SafeInvoke(status);
							m_myStatus.Set(status, info);
						}
					}
					this.Close();
				});
			toggle.transform.SetParent(m_statusGroup.transform, Vector3.zero, Vector3.one);
		}

		public void SetStatus(ChatStatus status, ChatUI.StatusInfo info)
		{
			// Cleared while ToggleStatus flips toggles, so their listeners skip the callback and
			// the m_myStatus update already done here, though they still call Close. It is
			// restored afterwards.
			m_triggerStatusChanged = false;
			m_myStatus.Set(status, info);
			ToggleStatus(status);
			m_triggerStatusChanged = true;
		}

		private void SwapOpen()
		{
			m_open = !m_open;
			m_statusDropdown.SetActive(m_open);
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
