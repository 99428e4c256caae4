/*
 * Receives leaderboard messages from the server connection and forwards each one to the player's
 * LeaderboardsManager once player data has loaded. The constructor registers one handler for each
 * of the three event types. Each handler only schedules the forward through WhenDataLoaded and
 * then ends its coroutine at once.
 */
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using static Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol;
using Pelnerix.OMG.Network;
using static Assets.Code.Core.ActionsDelaying;
using com.pelnerix.omg.data;
using Pelnerix.Framework.Helpers.Extensions;
using Google.ProtocolBuffers;
using UnityEngine;

namespace Assets.Code.Game.Leaderboard
{
	public class LeaderboardManagerFrame : Pelnerix.OMG.Network.MessageFrame
	{
		private readonly LeaderboardsManager m_manager;

		public LeaderboardManagerFrame(IConnection connection) : base(connection)
		{
			WhenReceiveEnqueue<LeaderboardInfoEvent>(OnLeaderboardInfos);
			WhenReceiveEnqueue<LeaderboardEntriesEvent>(OnLeaderboardEntries);
            WhenReceiveEnqueue<LeaderboardPersonalEntryEvent>(OnLeaderboardPersonalEntry);
		}

		/// <summary>
		/// The delegate looks up OmgMain.PlayerProfile when WhenDataLoaded runs it, not when the
		/// event arrives.
		/// </summary>
		private IEnumerator OnLeaderboardInfos(LeaderboardInfoEvent e)
		{
			WhenDataLoaded.Execute(delegate { OmgMain.PlayerProfile.LeaderboardsManager.OnLeaderboardsInfos(e); });
            yield break;
		}

        private IEnumerator OnLeaderboardEntries(LeaderboardEntriesEvent e)
        {
            WhenDataLoaded.Execute(delegate { OmgMain.PlayerProfile.LeaderboardsManager.OnLeaderboardEntries(e); });
            yield break;
        }

        private IEnumerator OnLeaderboardPersonalEntry(LeaderboardPersonalEntryEvent e)
        {
            WhenDataLoaded.Execute(delegate { OmgMain.PlayerProfile.LeaderboardsManager.OnLeaderboardPersonalEntry(e); });
            yield break;
        }
    }
}
