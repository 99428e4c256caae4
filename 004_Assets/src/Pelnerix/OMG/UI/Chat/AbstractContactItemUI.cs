/*
 * Base for one entry in the contact list. It keeps the ChatUser passed to Initialize, shows that
 * user's displayed name and renames its GameObject after the user's UID. It raises onClick when
 * the background button is clicked; subclasses set Status and may call FireRightClick.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Chat;
using Assets.Code.Game.UI.Chat.ContactList;
using Pelnerix.Framework.Helpers.Extensions;
using System;

namespace Pelnerix.OMG.UI.Chat
{
	public abstract class AbstractContactItemUI : MonoBehaviour
	{
		[SerializeField]
		protected Image m_photo;

		[SerializeField]
		protected Text m_name;
		[SerializeField]
		protected Button m_background;

		public event Action<AbstractContactItemUI> onRightClick;

		public event Action<AbstractContactItemUI> onClick;

		public ChatUser User { get { return m_user; } }

		/// <summary>
		/// Reads through m_user, so this property, DisplayedName and User are only meaningful after
		/// Initialize.
		/// </summary>
		public string UserUID { get { return m_user.NameUID; } }

		public bool Offline { get { return Status == ChatStatus.Offline; } }

		public ChatStatus Status { get; protected set; }

		private ChatUser m_user;

		public virtual void OnUIApplyToContact(Contact contact)
		{
		}

		private void Start()
		{
		}

		/// <summary>
		/// A subclass that overrides Awake must call base.Awake, or background clicks never reach
		/// onClick.
		/// </summary>
		protected virtual void Awake()
		{
			m_background.onClick.AddListener(FireClick);
		}

		public string DisplayedName { get { return m_user.DisplayedName; } }

		public void Initialize(ChatUser user)
		{
			m_user = user;
			m_name.text = user.DisplayedName;
			name = "contact:" + UserUID;
		}

		protected void FireClick()
		{
			onClick?.SafeInvoke(this);
		}

		protected void FireRightClick()
		{
			onRightClick?.SafeInvoke(this);
		}
	}
}
