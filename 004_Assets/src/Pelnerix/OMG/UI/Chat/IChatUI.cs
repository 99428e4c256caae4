/*
 * View side of the chat. It holds an IChat and mirrors the friend roster, invitations, statuses,
 * occupations and messages for the current user. It can also list an opponent with a UnityAction
 * and mark friends as watching.
 */
using UnityEngine.Events;

namespace Pelnerix.OMG.UI.Chat
{
    using ChatStatus = Assets.Code.Chat.ChatStatus;
    using ChatOccupation = Assets.Code.Chat.ChatOccupation;
    using ChatMessage = Assets.Code.Chat.ChatMessage;
    using ChatUser = Assets.Code.Chat.ChatUser;

    public interface IChatUI
    {
       /// <summary>
       /// The IChat is settable, so the chat and its UI are linked from outside this interface.
       /// </summary>
       IChat Chat { get; set; }

       bool HasConversationOpen { get; }

       void ChatIsActive(bool active);

       void AddInvitation(ChatUser user);

       void AddInvitationSent(ChatUser user);

       void RemoveInvitation (string userName);

       void AddFriend(ChatUser conversation);

       void RemoveFriend(string userName);

       void ChangeFriendStatus(string userName, ChatStatus status);

       void AddMessage(string userName, ChatMessage message);

       void RemoveMessage(string userName, ChatMessage.Direction type);

       /// <summary>
       /// Because the parameter uses params, callers can pass zero, one or several directions; with
       /// none, the method receives an empty array.
       /// </summary>
       void RemoveFriendMark(string userName, params ChatMessage.Direction[] types);

       void SetUser(string nickName, ChatStatus status);

       void Clear();

       void ChangeFriendOccupation(string user, ChatOccupation occupation);

       void SetMyOccupation(ChatOccupation occupation);

       void BeginEdit();

       void EndEdit();

       void ClearRoster();

       /// <summary>
       /// The action is a UnityAction, and alreadyFriend tells the UI whether the opponent is
       /// already in the roster.
       /// </summary>
       void AddOpponent(string userName, bool alreadyFriend, UnityAction action);

       void MarkFriendAsWatching(string name, bool isWatching);
   }
}
