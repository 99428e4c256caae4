/*
 * Converts quest states in both directions between the protocol enum and QuestStatus. RUNNING maps
 * to Started, DONE to Succeed and REWARDED to Rewarded. Unmatched values fall back to Started when
 * reading and to DONE when writing, so an unmatched status does not survive a round trip.
 */
using com.pelnerix.omg.data;
using static Pelnerix.OMG.Quests.QuestsPublicProtocol;

public static class QuestStatusExtension
{
    public static QuestStatus ToStatus(this UpdatePlayerQuestEvent.Types.QuestState state)
    {
        switch (state)
        {
            case UpdatePlayerQuestEvent.Types.QuestState.RUNNING:
                return QuestStatus.Started;

            case UpdatePlayerQuestEvent.Types.QuestState.DONE:
                return QuestStatus.Succeed;

            case UpdatePlayerQuestEvent.Types.QuestState.REWARDED:
                return QuestStatus.Rewarded;
            // Any other protocol state is read as Started.
            default:
                return QuestStatus.Started;
        }
    }

    public static UpdatePlayerQuestEvent.Types.QuestState ToProtocolStatus(this QuestStatus status)
    {
        switch (status)
        {
            case QuestStatus.Started:
                return UpdatePlayerQuestEvent.Types.QuestState.RUNNING;
            case QuestStatus.Succeed:
                return UpdatePlayerQuestEvent.Types.QuestState.DONE;
            case QuestStatus.Rewarded:
                return UpdatePlayerQuestEvent.Types.QuestState.REWARDED;
            // Any other status is sent as DONE.
            default:
                return UpdatePlayerQuestEvent.Types.QuestState.DONE;
        }
    }
}
