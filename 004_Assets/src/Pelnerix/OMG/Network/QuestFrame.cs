using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Quests.QuestsPublicProtocol;
using com.pelnerix.omg.data;
using Google.ProtocolBuffers;
using UnityEngine;
using UpdateReason = Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason;
using QuestState = Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState;
using QuestInfo = Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo;

namespace Pelnerix.OMG.Network
{
	/// <summary>
	/// Forwards server quest updates to the quest manager and reports quests the player has seen.
	/// </summary>
	public class QuestFrame : MessageFrame
	{
		public QuestFrame(IOmgConnection connection) : base(connection)
		{
			WhenReceiveEnqueue<UpdatePlayerQuestEvent>(OnUpdatePlayerQuestEvent);
		}

		/// <summary>
		/// Ids are sent as their raw values; an empty sequence still sends a command with no uuids.
		/// </summary>
		public void MarkQuestAsSeenCmd(IEnumerable<QuestId> questIds)
		{
			var m = Pelnerix.OMG.Quests.QuestsPublicProtocol.MarkQuestAsSeenCmd
				.CreateBuilder()
				.AddRangeQuestsUuid(questIds.Select(q => q.Value))
				.Build();
			m_connection.Send(m, OmgServerConnection.PLAYER_SERVICE_ID, false);
		}

		private IEnumerator OnUpdatePlayerQuestEvent(UpdatePlayerQuestEvent evt)
		{
			UpdateQuestManager(evt);
			yield break;
		}

		/// <summary>
		/// Public static so quest updates coming from other paths can be applied the same way.
		/// </summary>
		public static void UpdateQuestManager(UpdatePlayerQuestEvent evt)
		{
			Debug.Log(evt.Reason + " " + evt.QuestInfosCount + " playerQuests " + evt.QuestRewardedCount + " rewardedQuest");

			// Rewarded quests arrive as bare ids and are turned into REWARDED entries
			// in the same list, so the manager handles one list.
			var quests = new List<QuestInfo>(evt.QuestInfosList);
			foreach (var id in evt.QuestRewardedList)
			{
				var QuestInfoRewarded = CreateRewardedQuestInfo(id);
				if (QuestInfoRewarded == null)
					continue;

				quests.Add(QuestInfoRewarded);
			}

			// Only INIT (the whole list) marks the list as full; any other reason is applied as a
			// partial update.
			OmgMain.QuestManager.Update(quests, evt.Reason == UpdateReason.INIT, evt.DailyResetAvailable);
		}

		private static QuestInfo CreateRewardedQuestInfo(int id)
		{
			// The int id is cast unchecked, so a negative id becomes a large uint.
			var q = (uint) id;
			return QuestInfo.CreateBuilder().SetQuestId(q).SetState(QuestState.REWARDED).Build();
		}
	}
}
