/*
 * Chat presence statuses, plus an interface for objects that expose their current chat occupation.
 */
namespace Assets.Code.Chat
{
    public enum ChatStatus
    {
        Offline,
        Available,
        Away,
        Busy
    }

    public interface WithChatOccupation
    {
        ChatOccupation ChatOccupation { get; }
    }
}
