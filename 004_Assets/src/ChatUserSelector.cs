/*
 * Drives the "@name:" target picker for the chat input field. Edits and caret moves run
 * CheckInAtPattern, and while the caret sits in the leading "@…" before any ':' a pooled name list
 * opens. Search rebuilds that list from online chat users, sorted against the typed fragment.
 * While the list is open, Return and arrow keys are swallowed by the field and routed through
 * ShortcutManager to move and confirm the selection, and ChangeTarget rewrites the prefix through
 * InputFieldPatternEnforcement. Tab and Shift+Tab cycle among talking users, Return sends through
 * OnSubmit, and Update shows an error for unknown or offline targets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Chat;
using Assets.Code.Core.UI;
using Assets.Code.Game.UI.Chat.Conversation.InputField;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

public class ChatUserSelector : MonoBehaviour
{

	[SerializeField]
	private PelnerixInputFieldExtended m_inputField;
	[SerializeField]
	private InputFieldPatternEnforcement m_inputFieldPatternEnforcement;

	[Header("Users List")]
	[SerializeField]
	private RectTransform m_userNameUIContainer;
	[SerializeField]
	private UserNameUI m_userPrefab;
	[SerializeField]
	private RectTransform m_scrollView;

	[Header("Errors")]
	[SerializeField]
	private GameObject m_errorContainer;
	[SerializeField]
	private BetterText m_errorText;

	[SerializeField]
	private ChatUserButtonUI m_openUserListButton;

	private ComponentPool<UserNameUI> m_userNamePool;
	/// <summary>
	/// Index into m_matchingUsers; it also indexes m_displayedNames, because Search builds the rows
	/// in the same order.
	/// </summary>
	private int m_selectedIndex;

	private List<ChatUser> m_matchingUsers;
	/// <summary>
	/// The fragment typed after '@'; Search compares against it to decide whether to reset the
	/// selection and scroll.
	/// </summary>
	private string m_searched;
	/// <summary>
	/// Caret at the last detection; Update re-runs detection only when the caret has moved.
	/// </summary>
	private int m_oldCaretPosition;
	private List<UserNameUI> m_displayedNames = new List<UserNameUI>();

	public event Action<string, string> OnSubmit;

	private void Awake()
	{
		m_userNamePool = new ComponentPool<UserNameUI>("chatPool_userNameUI", m_userPrefab);

		m_inputField.onValueChanged.AddListener((string text) =>
		{
			CheckInAtPattern(text, OnPatternAtDetected);
		});

		SetUsersContainerActive(false);

		// The fifth argument is the shift flag, so Tab cycles forward and Shift+Tab backward.
		m_inputField.OverrideAction(CycleUpTargetInTalkingUsers, KeyCode.Tab, false, false, false/* shift*/,'\t');
		m_inputField.OverrideAction(CycleDownTargetInTalkingUsers, KeyCode.Tab, false, false, true/* shift*/, '\t');
		m_inputField.OverrideAction(DoNothing, KeyCode.Escape, false, false, false,'\0');
		m_oldCaretPosition = m_inputField.caretPosition;

		m_errorContainer.gameObject.SetActive(false);
		m_inputField.AddReturnKeyListener(SendTextMessage);

		m_openUserListButton.Onclick += OnOpenUserListButtonClicked;
	}

	private void Update()
	{
		CheckNamesError();

		// Caret moves from clicks or arrow keys leave the text unchanged, so they are caught here
		// by polling rather than by onValueChanged.
		if (m_oldCaretPosition != m_inputField.caretPosition && m_inputField.isFocused)
		{
			CheckInAtPattern(m_inputField.text, OnPatternAtDetected);
			m_oldCaretPosition = m_inputField.caretPosition;
		}

		// A click outside the input field closes the list.
		EventsUtils.ClickAnyWhereExcept(m_inputField.transform, () =>
		{
			SetUsersContainerActive(false);
		}, false);
	}

	public void SendTextMessage()
	{
		// Splits at the first ':'; for "@bob:hi", targetIndex is 4, target is "bob" and message is
		// "hi". The field is then reset to "@bob:", keeping the target for the next message.
		var targetIndex = m_inputField.text.IndexOf(":");
		var target = m_inputField.text.Substring(1, targetIndex - 1);
		var message = m_inputField.text.Substring(targetIndex + 1);

		m_inputFieldPatternEnforcement.ForceInputFieldText("@" + target + ":");
		m_inputField.MoveTextEnd(false);
		OnSubmit.SafeInvoke(target, message);

		// Only off mobile is the caret moved to the end and the field refocused.
		if (!Application.isMobilePlatform)
		{
			m_inputField.caretPosition = m_inputField.text.Length;
			m_inputField.ActivateInputField();
		}
	}

	public void SelectTargetIfNeeded()
	{
		// Fills a target only when none is typed yet (default text or empty), using the first
		// talking user.
		if (m_inputField.text == m_inputFieldPatternEnforcement.DefaultText || m_inputField.text == string.Empty)
		{
			var users = GetTalkingUsers();

			if (users.Count > 0)
			{
				ChangeTarget(users[0].DisplayedName);
			}
		}
	}

	public string GetCurrentTargetName()
	{
		// For "@:" this returns an empty name; without any ':' it returns empty as well.
		var targetIndex = m_inputField.text.IndexOf(":");
		if(targetIndex < 0)
		{
			return string.Empty;
		}
		return m_inputField.text.Substring(1, targetIndex - 1);
	}
	
	public bool IsOpen
	{
		get
		{
			return m_userNameUIContainer.gameObject.activeInHierarchy;
		}
	}

	private void CheckNamesError()
	{
		var currentName = GetCurrentTargetName();
		// Searches all users regardless of status, so an offline user is found here and reported
		// as offline rather than invalid.
		var target = GetChatUsers(false).FirstOrDefault((u) => { return u.DisplayedName == currentName; });
		if(target == null)
		{
			// The error shows only while the field has focus.
			m_errorContainer.gameObject.SetActive(true && m_inputField.isFocused);
			m_errorText.text = GameSingleton.GetText(i18nTextKey.UI_CHAT_CONTACT_ERROR_INVALIDE);
		}
		else
		{
			 var status = OmgMain.Chat.GetUserStatus(currentName);
			switch(status)
			{
				case ChatStatus.Offline:
				{
					m_errorContainer.gameObject.SetActive(true && m_inputField.isFocused);
					m_errorText.text = GameSingleton.GetText(i18nTextKey.UI_CHAT_CONTACT_ERROR_OFFLINE);
				}
				break;
				default:
				{
					m_errorContainer.gameObject.SetActive(false);
				}
				break;
			}
		}
	}

	private void SetUsersContainerActive(bool active)
	{
		// Acts only on a real state change, so the enable and disable handlers alternate and every
		// override and registration is undone exactly once.
		if (m_userNameUIContainer.gameObject.activeInHierarchy && active == false)
		{
			m_userNameUIContainer.gameObject.SetActive(active);
			m_scrollView.gameObject.SetActive(active);
			OnUsersContainerDisable();
		}
		if (m_userNameUIContainer.gameObject.activeInHierarchy == false && active)
		{
			m_userNameUIContainer.gameObject.SetActive(active);
			m_scrollView.gameObject.SetActive(active);
			OnUsersContainerEnable();
		}
	}

	private void CloseChatUserSelector()
	{
		SetUsersContainerActive(false);
	}

	private void DoNothing() { }

	private void OnUsersContainerEnable()
	{
		// While the list is open, these keys do nothing in the field and the shortcuts registered
		// below handle them instead; OnUsersContainerDisable removes them with matching arguments.
		m_inputField.OverrideAction(DoNothing, KeyCode.Return, false, false, false, '\n');
		m_inputField.OverrideAction(DoNothing, KeyCode.KeypadEnter, false, false, false, '\0');
		m_inputField.OverrideAction(DoNothing, KeyCode.UpArrow, false, false, false, '\0');
		m_inputField.OverrideAction(DoNothing, KeyCode.DownArrow, false, false, false, '\0');

		ShortcutManager.Register(Shortcut.Cancel, OnShortcutEscape);
		ShortcutManager.Register(Shortcut.Submit, ValidUserName);
		ShortcutManager.Register(Shortcut.Up, SelectUp);
		ShortcutManager.Register(Shortcut.Down, SelectDown);
	}

	private void OnUsersContainerDisable()
	{
		m_inputField.RemoveOverridenAction(DoNothing, KeyCode.Return, false, false, false);
		m_inputField.RemoveOverridenAction(DoNothing, KeyCode.KeypadEnter, false, false, false);
		m_inputField.RemoveOverridenAction(DoNothing, KeyCode.UpArrow, false, false, false);
		m_inputField.RemoveOverridenAction(DoNothing, KeyCode.DownArrow, false, false, false);

		ShortcutManager.Unregister(Shortcut.Cancel, OnShortcutEscape);
		ShortcutManager.Unregister(Shortcut.Submit, ValidUserName);
		ShortcutManager.Unregister(Shortcut.Up, SelectUp);
		ShortcutManager.Unregister(Shortcut.Down, SelectDown);
	}

	/// <summary>
	/// Closes the list and consumes the shortcut.
	/// </summary>
	public bool OnShortcutEscape(Shortcut shortcut)
	{
		OnPatternAtDetected(false, m_searched);
		return true;
	}

	private bool SelectDown(Shortcut shortcut)
	{
		IncSelection(1);
		return true;
	}

	private bool SelectUp(Shortcut shortcut)
	{
		IncSelection(-1);
		return true;
	}

	/// <summary>
	/// Wraps around: with four matches, 3+1 becomes 0 and 0−1 becomes 3. Search with an unchanged
	/// fragment then keeps this index.
	/// </summary>
	private void IncSelection(int value)
	{
		if(m_matchingUsers != null)
		{
			m_selectedIndex += value;
			if(m_selectedIndex >= m_matchingUsers.Count)
			{
				m_selectedIndex = 0;
			}

			if(m_selectedIndex < 0)
			{
				m_selectedIndex = m_matchingUsers.Count - 1;
			}
		}

		Search(m_searched, true);
	}

	/// <summary>
	/// Does nothing and returns false while the list is closed.
	/// </summary>
	public bool ValidUserName(Shortcut shortcut)
	{
		if(IsOpen == false)
		{
			return false;
		}
		ChangeTarget(GetSelectedName());
		return true;
	}

	public void ChangeTarget(string newTargetName)
	{
		var newName = "@" + newTargetName;

		var splt = m_inputField.text.Split(new[] { ':' });
		if (splt.Length < 2)
		{
			m_inputFieldPatternEnforcement.ForceInputFieldText(newName + ":");
		}
		else
		{
			m_inputFieldPatternEnforcement.ForceInputFieldText(m_inputField.text.Replace(splt[0], newName));
		}

		// Setting m_oldCaretPosition as well stops the next Update from treating this move as a
		// user caret change.
		m_inputField.ActivateInputField();

		var lenght = m_inputField.text.Length;
		m_inputField.caretPosition = lenght;
		m_oldCaretPosition = lenght;
		CloseChatUserSelector();
	}

	private List<ChatUser> GetTalkingUsers()
	{
		return OmgMain.Chat.GetTalkingUser();
	}

	private void CycleDownTargetInTalkingUsers()
	{
		CycleTargetInTalkingUsers(-1);
	}

	private void CycleUpTargetInTalkingUsers()
	{
		CycleTargetInTalkingUsers(1);
	}

	/// <summary>
	/// If the current name is not found, FindIndex returns −1. Forward then lands on 0, and
	/// backward (−2) wraps to the last user. For users [a,b,c] with current "c", forward gives
	/// index 3, which wraps to 0.
	/// </summary>
	private void CycleTargetInTalkingUsers(int value)
	{
		var currentUser = m_inputFieldPatternEnforcement.GetGroupValue(2);
		var users = GetTalkingUsers();
		if(users.Count <= 0)
		{
			return;
		}

		var index = users.FindIndex((u) => { return u.DisplayedName == currentUser; }) + value;
		index = index >= users.Count ? 0 : index;
		index = index < 0 ? users.Count - 1 : index;
		var name = users[index].DisplayedName;
		var newName = "@" + name + ":";
		var caretPosition = m_inputField.caretPosition;
		m_inputFieldPatternEnforcement.ForceInputFieldText(m_inputField.text.Replace("@" + currentUser + ":", newName));
		// Shifts the caret by the change in name length: caret 6 in "@al:hi" becomes 7 in
		// "@bob:hi".
		m_inputField.caretPosition = caretPosition + name.Length - currentUser.Length;
	}

	private void OnPatternAtDetected(bool detected, string word)
	{
		if (!detected)
		{
			SetUsersContainerActive(false);
			return;
		}

		if (m_userNameUIContainer.gameObject.activeInHierarchy == false)
		{
			SetUsersContainerActive(true);
		}

		Search(word);
	}

	/// <summary>
	/// Names containing the fragment sort after those that don't, with ties ordered by
	/// string.CompareTo. For fragment "bo", [bob, al] becomes [al, bob].
	/// </summary>
	private int SortUsers(ChatUser x, ChatUser y)
	{
		var xContains = x.DisplayedName.Contains(m_searched);
		var yContains = y.DisplayedName.Contains(m_searched);
		if (xContains && !yContains)
		{
			return 1;
		}
		else if (!xContains && yContains)
		{
			return -1;
		}
		return x.DisplayedName.CompareTo(y.DisplayedName);
	}

	/// <summary>
	/// Rebuilds the whole list each call: returns the rows to the pool, re-queries connected users,
	/// sorts them, then recreates the rows.
	/// </summary>
	private void Search(string search, bool force = false)
	{
		bool searchedChanged = m_searched != search;
		m_searched = search;

		ClearUsersContainer();

		// Captures the selected user before the rebuild so it can be found again by identity
		// afterwards.
		var oldSelectedItem = m_matchingUsers != null && m_selectedIndex < m_matchingUsers.Count ? m_matchingUsers[m_selectedIndex] : null;

		var matchDisplayName = GetChatUsers();
		m_matchingUsers = matchDisplayName.ToList();
		// m_searched can be null when the list is opened by the button before any typing; the list
		// then stays unsorted.
		if (m_searched != null)
		{
			m_matchingUsers.Sort(SortUsers);
		}

		// A new fragment selects the last row, which is where SortUsers puts the names containing
		// it; the scroll is also set to 0, the bottom.
		if(searchedChanged)
		{
			m_selectedIndex = Math.Max(0, m_matchingUsers.Count - 1);
		}
		else
		{
			if(oldSelectedItem != null)
			{
				m_selectedIndex = m_matchingUsers.IndexOf(oldSelectedItem);
			}
			m_selectedIndex = Math.Min(m_matchingUsers.Count, Math.Max(0, m_selectedIndex));
		}

		// With three rows the height is 3*75 + 2*5 + 6 + 16 = 257, the same as the fixed height
		// used for longer lists.
		if(m_matchingUsers.Count <= 3)
		{
			// 75 correspond à la taille d'un champ
			// 5 la taille de l'espace entre les champs
			// 16 est la taille des top et bottom container
			m_scrollView.SetHeight((m_matchingUsers.Count * 75) + ((m_matchingUsers.Count - 1) * 5) + 6 + 16);
		}
		else
		{
			m_scrollView.SetHeight(257f);
		}

		for (var i = 0; i < m_matchingUsers.Count; ++i)
		{
			CreateUserNameUI(m_matchingUsers[i].DisplayedName, i == m_selectedIndex);
		}

		if (searchedChanged)
		{
			m_scrollView.GetComponent<ScrollRect>().verticalNormalizedPosition = 0;
		}

		ComputeVerticalScrollPosition();
	}

	/// <summary>
	/// Assumes three visible rows, with normalized position 1 at the top and 0 at the bottom.
	/// </summary>
	private void ComputeVerticalScrollPosition()
	{
		if(m_matchingUsers.Count > 3)
		{
			var currentNormalizePos = m_scrollView.GetComponent<ScrollRect>().verticalNormalizedPosition;
			// First visible row. With 7 users at position 0.5, round(0.5*4) = 2, so rows 2–4 are
			// visible.
			var minDisplayedIndex = (int)Math.Round((1 - currentNormalizePos) * (m_matchingUsers.Count - 3));
			if (m_selectedIndex >= minDisplayedIndex && m_selectedIndex <= minDisplayedIndex + 2)
			{
				return;
			}

			// A selection one row below the view scrolls by one row; any other out-of-view
			// selection becomes the top row.
			if(m_selectedIndex == minDisplayedIndex + 3)
			{
				++minDisplayedIndex;
			}
			else
			{
				minDisplayedIndex = m_selectedIndex;
			}


			// With 7 users and a first visible row of 3, the position is 1 − 3/4 = 0.25.
			var newPos = 1f - ((float)minDisplayedIndex / (m_matchingUsers.Count - 3));
			newPos = Math.Min(1f, Math.Max(newPos, 0f));
			m_scrollView.GetComponent<ScrollRect>().verticalNormalizedPosition = newPos;
		}
		else
		{
			// Three or fewer rows all fit, so the list is pinned to the top.
			m_scrollView.GetComponent<ScrollRect>().verticalNormalizedPosition = 1;
		}
	}

	/// <summary>
	/// Takes a row from the pool, parents it with worldPositionStays false and resets its scale.
	/// </summary>
	private void CreateUserNameUI(string name, bool selected)
	{
		bool instantiateItem;
		var nameUI = m_userNamePool.getFreeItem(out instantiateItem);

		nameUI.Init(name, selected);

		m_displayedNames.Add(nameUI);

		nameUI.gameObject.SetActive(true);
		nameUI.transform.SetParent(m_userNameUIContainer, false);
		nameUI.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		nameUI.onClick.AddListener(() =>
		{
			OnUserNameUiClicked(nameUI);
		});

		nameUI.OnOver += OnSelectionChange;
	}

	/// <summary>
	/// A row's position in m_displayedNames equals its user's index in m_matchingUsers, so a click
	/// confirms that user the same way Submit does.
	/// </summary>
	private void OnUserNameUiClicked(UserNameUI ui)
	{
		m_selectedIndex = m_displayedNames.IndexOf(ui);
		ValidUserName(Shortcut.Submit);
	}

	/// <summary>
	/// Hovering marks only the hovered row and moves m_selectedIndex to it, so Submit confirms the
	/// hovered name.
	/// </summary>
	private void OnSelectionChange(UserNameUI ui)
	{
		for (var i = 0; i < m_displayedNames.Count; ++i)
		{
			var name = m_displayedNames[i];
			if(name == ui)
			{
				name.selected = true;
				m_selectedIndex = i;
			}
			else
			{
				name.selected = false;
			}

			m_displayedNames[i].selected = m_displayedNames[i] == ui;
		}
	}

	/// <summary>
	/// Returns empty when there is no selectable user.
	/// </summary>
	private string GetSelectedName()
	{

		if(m_matchingUsers != null && m_selectedIndex < m_matchingUsers.Count)
		{
			return m_matchingUsers[m_selectedIndex].DisplayedName;
		}
		return string.Empty;
	}

	/// <summary>
	/// Detaches every row and returns it to the pool before the rebuild.
	/// </summary>
	private void ClearUsersContainer()
	{
		foreach(var user in m_displayedNames)
		{
			user.transform.SetParent(null);
			m_userNamePool.releaseItem(user);
		}
		m_displayedNames.Clear();
	}

	/// <summary>
	/// With connected true, users whose status is Offline are dropped; with no chat, the result is
	/// an empty list.
	/// </summary>
	private List<ChatUser> GetChatUsers(bool connected = true)
	{
		if (OmgMain.Chat == null)
		{
			return new List<ChatUser>();
		}

		return OmgMain.Chat.Users.Where((user) => {
			if (!connected) {
				return true;
			}

			var status = OmgMain.Chat.GetUserStatus(user.NameUID); 
			return status != ChatStatus.Offline; }).ToList();
	}

	/// <summary>
	/// Looks only at the text before the caret.
	/// </summary>
	private void CheckInAtPattern(string text, Action<bool, string> action)
	{
		if (m_inputField.caretPosition < 0) {
			Debug.LogWarning("Carret position of chatUserSelector is " + m_inputField.caretPosition + ". >= 0 expected");
			return;
		}

		// "@bo" with the caret at 3 reports true with "bo". "@bob:hi" with the caret at 7 contains
		// a ':' and reports false, which closes the list.
		var sub = text.Substring(0, m_inputField.caretPosition);
		var split = sub.Split(new[] { ':' });
		var res = split[split.Length - 1];
		if (split.Length == 1)
		{
			// With the caret at 0, neither branch calls the action, so the list is left as it is.
			if (res.StartsWith("@") || m_inputField.caretPosition == 0)
			{
				if (m_inputField.caretPosition != 0)
				{
					action(true, res.Remove(0, 1));
				}
			}
			else {
				action(false, string.Empty);
			}
		}
		else {
			action(false, string.Empty);
		}
	}
	
	/// <summary>
	/// Toggles the list, reopening it with the last fragment.
	/// </summary>
	private void OnOpenUserListButtonClicked()
	{
		if(m_userNameUIContainer.gameObject.activeInHierarchy)
		{
			OnPatternAtDetected(false, m_searched);
		}
		else
		{
			// Resetting the stored caret makes the next focused Update re-run detection at the
			// current caret.
			m_oldCaretPosition = 0;
			OnPatternAtDetected(true, m_searched);
		}
	}
}
