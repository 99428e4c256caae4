/*
 * Builds and maintains the contact list panel. It holds an opponents group, an invitations group
 * and one or more contact groups, each a ChatContactGroupUI instantiated under m_contactPanel.
 * Friends are tracked by UID in m_contacts and placed in the contact group whose GroupKey matches
 * their group, which is created on first use. Opponents and invitations exist only inside their
 * groups. Search text and the two filter flags are pushed down to the groups, and each change
 * resets the scroll to the top. Clicks in contact groups are re-raised as OnContactClick and
 * OnContactRightClick.
 */
using UnityEngine.Assertions;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using System.Collections.Generic;
using Pelnerix.Core;
using Pelnerix.Framework.i18n;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Extensions;
using Assets.Code.Chat;
using Assets.Code.Game.UI.Chat;
using Assets.Code.Game.UI.Chat.ContactList;
using Assets.Code.Core.UI;

namespace Pelnerix.OMG.UI.Chat
{
    internal class ContactListWindow : MonoBehaviour
	{
		/// <summary>
		/// Holds friends only, keyed by NameUID. Opponents and invitations are not recorded here,
		/// so GetContact and the status, occupation and watching methods ignore them.
		/// </summary>
		private readonly IDictionary<string, Contact> m_contacts = new Dictionary<string, Contact>();
		/// <summary>
		/// Holds contact groups only, in creation order. The opponents and invitations groups are
		/// kept in their own fields.
		/// </summary>
		private readonly List<ChatContactGroupUI> m_contactsGroup = new List<ChatContactGroupUI>();

		[SerializeField]
		private ScrollRect m_scrollRect;

		[SerializeField]
		private RectTransform m_contactPanel;

		[SerializeField, Header("Group template")]
		private ChatContactGroupUI m_groupTemplate;

		[SerializeField, Header("Group Cconfig")]
		private int m_opponentContactMaxSize;

		[SerializeField, Header("contact items template")]
		private ContactItemUI m_contactTemplate;
		[SerializeField]
		private ContactInvitationItemUI m_contactInvitationTemplate;
		[SerializeField]
		private ContactInvitationSentItemUI m_contactInvitationSentTemplate;
		[SerializeField]
		private OpponentContactItemUI m_opponentContactTemplate;

		[Header("Search")]
		[SerializeField]
		private LayoutElement m_search;
		[SerializeField]
		private LayoutElement m_filterButton;
		[SerializeField]
		private InputField m_searchInput;
		[SerializeField]
		private Button m_clearSearchButton;
		[SerializeField]
		private Text m_searchPlaceHolder;

		[Header("Header")]
		[SerializeField]
		private LayoutElement m_header;
		[SerializeField]
		private Text m_nameText;
		[SerializeField]
		private LayoutElement m_photo;
		[SerializeField]
		private RectTransform m_dropDownArrow;
		[SerializeField]
		private BetterText m_dropDownText;

		[Header("button show/hide disconnect")]
		[SerializeField]
		private Button m_hideDisconnectedButton;
		[SerializeField]
		private Text m_hideDisconnectedButtonText;

		[Header("Footer")]
		[SerializeField]
		private LayoutElement m_footer;
		[SerializeField]
		private LayoutElement m_addFriendButton;
		[SerializeField]
		private Text m_addFriendText;

		[Header("Mobile")]
		[SerializeField]
		private float m_widthAdded = 200f;
		[SerializeField]
		private float m_topRelativeTopScreen = 46f;
		[SerializeField]
		private float m_headerHeight = 140f;
		[SerializeField]
		private int m_headerUserNameFontSize = 60;
		[SerializeField]
		private int m_headerUserNameHeight = 70;
		[SerializeField]
		private int m_dropDownArrowWidth = 70;
		[SerializeField]
		private int m_dropDownfontSize = 40;
		[SerializeField]
		private float m_searchHeight = 96f;
		[SerializeField]
		private int m_searchFontSize = 40;
		[SerializeField]
		private int m_searchClearWidth = 80;
		[SerializeField]
		private int m_footerHeight = 110;
		[SerializeField]
		private int m_addFriendTextFontSize = 45;

		[Header("Optim list")]
		[SerializeField]
		private bool m_optim;

		/// <summary>
		/// Both are created in CreateDefaultGroups during Awake, so HideDisconnected and
		/// FilterUsers need Awake to have run first.
		/// </summary>
		ChatContactGroupUI m_opponentsGroup;
		ChatContactGroupUI m_invitationsGroup;
		[SerializeField]
		private float m_bottomRelativeBottomScreen;


		public bool HideDisconnected
		{
			set
			{
				m_contactsGroup.ForEach(g => g.HideDisconnected = value);
				m_opponentsGroup.HideDisconnected = value;
				m_invitationsGroup.HideDisconnected = value;
				// A normalized position of 1 is the top of a vertical ScrollRect, so the list
				// jumps back to its start after refiltering.
				m_scrollRect.verticalNormalizedPosition = 1;
			}
		}

		public bool ShowOnlySpectator
		{
			set
			{
				// Only contact groups get this filter; opponents and invitations stay as they are.
				m_contactsGroup.ForEach(g => g.ShowOnlySpectator = value);
				m_scrollRect.verticalNormalizedPosition = 1;
			}
		}

		public event Action<Contact> OnContactClick;
		public event Action<Contact> OnContactRightClick;
		
		private void Awake()
		{
			if (PlayerPreferences.UseMobileUI)
			{
				// Lowers the parent panel's top edge by m_topRelativeTopScreen, widens it to the
				// left by m_widthAdded and sets its bottom offset to m_bottomRelativeBottomScreen.
				// For example, an offsetMax.y of -10 with the default 46 becomes -56.
				RectTransform panel = transform.parent.GetComponent<RectTransform>();
				panel.offsetMax = new Vector2(panel.offsetMax.x, panel.offsetMax.y - m_topRelativeTopScreen);
				panel.offsetMin = new Vector2(panel.offsetMin.x - m_widthAdded, m_bottomRelativeBottomScreen);

				m_header.preferredHeight = m_headerHeight;
				m_nameText.GetComponent<LayoutElement>().preferredHeight = m_headerUserNameHeight;
				m_nameText.fontSize = m_headerUserNameFontSize;
				// Keeps the photo square and 15 units smaller than the header: 125 at the default
				// height of 140.
				m_photo.preferredHeight = m_headerHeight - 15;
				m_photo.preferredWidth = m_headerHeight - 15;
				m_dropDownArrow.SetWidth(m_dropDownArrowWidth);
				m_dropDownText.fontSize = m_dropDownfontSize;

				m_search.preferredHeight = m_searchHeight;
				m_searchInput.textComponent.fontSize = m_searchFontSize;
				m_searchPlaceHolder.fontSize = m_searchFontSize;
				m_filterButton.preferredWidth = 100;
				RectTransform clearRect = m_clearSearchButton.GetComponent<RectTransform>();
				clearRect.SetWidth(m_searchClearWidth);

				m_footer.preferredHeight = m_footerHeight;
				m_addFriendButton.preferredWidth = m_footerHeight;
				m_addFriendText.fontSize = m_addFriendTextFontSize;
			}

			m_clearSearchButton.onClick.AddListener(ClearSearch);
			m_clearSearchButton.gameObject.SetActive(false);
			// The clear button is shown only while the search field holds text.
			m_searchInput.onValueChanged.AddListener(text => m_clearSearchButton.gameObject.SetActive(text.Length > 0));
			m_searchInput.onValueChanged.AddListener(FilterUsers);

			CreateDefaultGroups();
			// Runs after the groups exist, so any text left in the field is cleared through
			// onValueChanged and the groups start unfiltered.
			ClearSearch();
		}

		public void SetUserName(string userName)
		{
			m_nameText.text = userName;
		}

		private void CreateDefaultGroups()
		{
			// Both groups use an empty key and are kept out of m_contactsGroup, so GetContactGroup
			// never returns them. The opponents title ignores its users. The invitations title
			// appends a count, so three invitations give the localized label followed by (3).
			m_opponentsGroup = InsertGroup(_ => GameSingleton.GetText(i18nTextKey.UI_CHAT_OPPONENTS), string.Empty, true);
			m_opponentsGroup.Limit = m_opponentContactMaxSize;
			m_invitationsGroup = InsertGroup(users => $"{GameSingleton.GetText(i18nTextKey.UI_CHAT_INVITATIONS)} ({users.Count()})", string.Empty, true);
			// The default contacts group has an empty key, so users whose Group is empty are found
			// in it by GetContactGroup.
			InsertContactGroup(GameSingleton.GetText(i18nTextKey.UI_CHAT_CONTACTS));
		}

		private ChatContactGroupUI InsertContactGroup(string title, string groupKey = "")
		{
			// Counts connected members through OmgMain.Chat, or 0 when there is no chat. Five
			// users with two connected give the title followed by (2/5).
			ChatContactGroupUI.TitleFunc titleFunc = users =>
			{
				ChatUser[] groupUsers = users.ToArray<ChatUser>();
				int connectedCount = OmgMain.Chat == null ? 0 : OmgMain.Chat.ConnectedCount(groupUsers.Select(u => u.NameUID));

				return $"{title} ({connectedCount}/{groupUsers.Length})";
			};

			// With m_optim the group receives the contact template, and AddFriend then hands it a
			// bare Contact instead of creating an item through AddItem.
			var group = InsertGroup(titleFunc, groupKey, false, m_optim ? m_contactTemplate : null);
			m_contactsGroup.Add(group);

			group.OnContactClick += c => OnContactClick?.SafeInvoke(c);
			group.OnContactRightClick += c => OnContactRightClick?.SafeInvoke(c);

			return group;
		}

		private ChatContactGroupUI InsertGroup(ChatContactGroupUI.TitleFunc title, string groupKey = "", bool autoHide = false, AbstractContactItemUI prefab = null)
		{
			var group = Instantiate(m_groupTemplate);
			group.transform.SetParent(m_contactPanel, Vector3.zero, Vector3.one);
			group.Initialize(title, groupKey, autoHide, prefab);
			return group;
		}

		public Option<Contact> GetContact(string userUID)
		{
			return m_contacts.GetIfExists(userUID);
		}

		public void AddFriend(ChatUser user)
		{
			// The user leaves the opponents group first, even when they are already a friend and
			// the method returns early below.
			ChatUser opponent = m_opponentsGroup.Get(user.NameUID);
			if (opponent != null)
			{
				m_opponentsGroup.Remove(user.NameUID);
			}

			Option<Contact> existing = GetContact(user.NameUID);
			if (existing.HasValue)
			{
				return;
			}

			// Groups are created lazily, and the user's Group string serves as both the title and
			// the key.
			ChatContactGroupUI group = GetContactGroup(user.Group);
			if (group == null)
			{
				group = InsertContactGroup(user.Group, user.Group);
			}

			Contact contact = new Contact(user);
			if (m_optim)
			{
				group.Add(contact);
			}
			else
			{
				AddItem(contact, m_contactTemplate, group);
			}
			// The early return above ensures the UID is not already a key, which Dictionary.Add
			// would reject with an exception.
			m_contacts.Add(user.NameUID, contact);
		}

		public ContactInvitationItemUI AddInvitation(ChatUser user)
		{
			ChatUser optim = m_opponentsGroup.Get(user.NameUID);
			if (optim != null)
			{
				m_opponentsGroup.Remove(user.NameUID);
			}

			// Received and sent invitations share one group, so an existing entry of either kind
			// for the UID is logged and replaced.
			if (m_invitationsGroup.Contains(user.NameUID))
			{
				Debug.LogWarning("Already an invitation for " + user.NameUID);
				m_invitationsGroup.Remove(user.NameUID);
			}
			return AddItem(new Contact(user), m_contactInvitationTemplate, m_invitationsGroup);
		}

		public ContactInvitationSentItemUI AddInvitationSent(ChatUser user)
		{
			ChatUser opponent = m_opponentsGroup.Get(user.NameUID);
			if (opponent != null)
			{
				m_opponentsGroup.Remove(user.NameUID);
			}

			if (m_invitationsGroup.Contains(user.NameUID))
			{
				Debug.LogWarning("Already an invitation for " + user.NameUID);
				m_invitationsGroup.Remove(user.NameUID);
			}
			return AddItem(new Contact(user), m_contactInvitationSentTemplate, m_invitationsGroup);
		}

		public void RemoveInvitation(string userName)
		{
			m_invitationsGroup.Remove(userName);
		}

		public OpponentContactItemUI AddOpponent(string userName)
		{
			m_opponentsGroup.Remove(userName);
			// Any earlier entry with the same name is removed first, and the new item is moved to
			// the front of its siblings so the latest opponent comes first.
			var opponent = AddItem(new Contact(new ChatUser(userName, string.Empty)), m_opponentContactTemplate, m_opponentsGroup);
			opponent.transform.SetAsFirstSibling();
			return opponent;
		}

		public void RemoveFriend(string userName)
		{
			// For an unknown name nothing is removed from any group.
			Contact contact = m_contacts.GetIfExists(userName);
			m_contacts.Remove(userName);
			if (contact != null)
			{
				ChatContactGroupUI group = GetContactGroup(contact.User.Group);
				group.Remove(contact.User.NameUID);
			}
		}

		public void ChangeContactStatus(string userId, ChatStatus status, ChatUI.StatusInfo statusInfo)
		{
			Option<Contact> contact = GetContact(userId);
			if (contact.IsEmpty)
			{
				return;
			}

			contact.Value.SetStatus(status, statusInfo);
			ChatContactGroupUI group = GetContactGroup(contact.Value.User.Group);
			if (group != null)
			{
				// Only a status change asks the group to refresh; occupation and watching changes
				// below do not.
				group.OnItemsChanged(true);
			}
		}

		public void ChangeContactOccupation(string userId, ChatOccupation occupation)
		{
			Option<Contact> contact = GetContact(userId);
			if (contact.IsEmpty)
			{
				return;
			}
			contact.Value.SetOccupation(occupation);
		}

		public void MarkFriendAsWatching(string userId, bool isWatching)
		{
			Option<Contact> contact = GetContact(userId);
			if (contact.IsEmpty)
			{
				return;
			}
			contact.Value.MarkWatchingYou(isWatching);
		}

		private ChatContactGroupUI GetContactGroup(string groupKey)
		{
			return m_contactsGroup.FirstOrDefault(g => g.GroupKey == groupKey);
		}

		private T AddItem<T>(Contact contact, T itemPrefab, ChatContactGroupUI parentGroup) where T : AbstractContactItemUI
		{
			// Set active explicitly, so a template kept inactive still produces a visible item.
			// contact.UI is assigned before the contact is handed to the group.
			T item = Instantiate(itemPrefab);
			item.Initialize(contact.User);
			item.gameObject.SetActive(true);
			contact.UI = item;
			parentGroup.Add(contact);
			return item;
		}

		public void RemoveAllContacts()
		{
			// The list and dictionary are emptied before their groups are destroyed and the three
			// default groups rebuilt, so neither keeps references to destroyed groups. Clear also
			// empties the search field first.
			m_contactsGroup.Clear();
			m_contacts.Clear();
			m_contactPanel.DestroyAllChildren();
			CreateDefaultGroups();
		}

		public void Clear()
		{
			ClearSearch();
			RemoveAllContacts();
		}

		private void FilterUsers(string text)
		{
			// The same text goes to every group, including opponents and invitations.
			m_opponentsGroup.FilterText = text;
			m_invitationsGroup.FilterText = text;
			m_contactsGroup.ForEach(group => group.FilterText = text);

			m_scrollRect.verticalNormalizedPosition = 1;
		}

		private void ClearSearch()
		{
			m_searchInput.text = string.Empty;
		}
	}
}
