using com.pelnerix.omg.data;
using static Pelnerix.OMG.Quests.QuestsPublicProtocol;

public static class QuestStatusExtension
{
    /// <summary>
    /// Enum names do not line up: Unrewarded becomes Rewarded, and unknown states become Playable.
    /// </summary>
    public static QuestStatus ToStatus(this UpdatePlayerQuestEvent.Types.QuestState state)
    {
        switch (state)
        {
            case UpdatePlayerQuestEvent.Types.QuestState.Enabled:
                return QuestStatus.Playable;

            case UpdatePlayerQuestEvent.Types.QuestState.Finished:
                return QuestStatus.Finished;

            case UpdatePlayerQuestEvent.Types.QuestState.Unrewarded:
                return QuestStatus.Rewarded;
            default:
                return QuestStatus.Playable;
        }
    }

    /// <summary>
    /// This is the inverse of ToStatus for the three known values. Unknown statuses become
    /// Finished, not Enabled.
    /// </summary>
    public static UpdatePlayerQuestEvent.Types.QuestState ToProtocolStatus(this QuestStatus status)
    {
        switch (status)
        {
            case QuestStatus.Playable:
                return UpdatePlayerQuestEvent.Types.QuestState.Enabled;
            case QuestStatus.Finished:
                return UpdatePlayerQuestEvent.Types.QuestState.Finished;
            case QuestStatus.Rewarded:
                return UpdatePlayerQuestEvent.Types.QuestState.Unrewarded;
            default:
                return UpdatePlayerQuestEvent.Types.QuestState.Finished;
        }
    }
}
