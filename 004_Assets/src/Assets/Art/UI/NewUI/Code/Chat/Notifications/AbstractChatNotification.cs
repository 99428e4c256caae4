using Assets.Code.Chat;
using UnityEngine;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
	/// <summary>Inherit this class if you want to create a notification for chat.</summary>
	[RequireComponent(typeof(CanvasGroup))]
	public class AbstractChatNotification : AbstractNotification
	{
		/// <summary>
		/// Set through SetFromUser. It stays null until that is called.
		/// </summary>
		ChatUser m_fromUser;

		public ChatUser FromUser
		{
			get { return this.m_fromUser; }
		}

		/// <summary>Sets the user who sent the notification.</summary>
		/// <param name="user">User.</param>
		public virtual void SetFromUser(ChatUser user)
		{
			this.m_fromUser = user;
		}
	}
}
