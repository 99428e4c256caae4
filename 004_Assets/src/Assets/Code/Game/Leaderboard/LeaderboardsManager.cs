/*
 * Holds leaderboard season settings and relays leaderboard entries from the server to subscribers.
 * Creating an instance sends the info request. The reply comes back through OnLeaderboardsInfos
 * and fills the season number and minimum requirements, which read 0 until then.
 * RequestLeaderboardEntries sends a request for one type, and the matching replies are raised as
 * events with the type cast back from its int.
 */
using System;
using System.Collections.Generic;
using static Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol;
using Pelnerix.OMG.Leaderboard;
using Pelnerix.OMG.Network;
using com.pelnerix.omg.data;
using Pelnerix.Framework.Helpers.Extensions;

namespace Assets.Code.Game.Leaderboard
{
    public class LeaderboardsManager
    {
        private int m_seasonNumber = 0;
        public int SeasonNumber => m_seasonNumber;

        private int m_minimumLevel = 0;
        public int MinimumLevel => m_minimumLevel;

        private int m_minimumMatchInLifetime = 0;
        public int MinimumMatchInLifetime => m_minimumMatchInLifetime;



        public event Action<LeaderboardTypes, IList<LeaderboardEntryData>> OnLeaderBoardEntries = null;
        public event Action<LeaderboardTypes, LeaderboardEntryData> OnLeaderBoardPersonalEntry = null;

        public LeaderboardsManager()
        {
            // With no connection, the info request is skipped and the settings keep their zero
            // defaults.
            if(OmgMain.Connection != null)
                OmgMain.Connection.Send(LeaderboardPublicProtocol.LeaderboardInfoCmd.DefaultInstance, OmgServerConnection.PLAYER_SERVICE_ID);
        }


        /// <summary>
        /// The enum is sent as its int value; the reply carries the same int, which
        /// OnLeaderboardEntries casts back.
        /// </summary>
        public void RequestLeaderboardEntries(LeaderboardTypes type)
        {
            if(OmgMain.Connection != null)
                OmgMain.Connection.Send(LeaderboardPublicProtocol.GetLeaderboardEntriesCmd.CreateBuilder().SetLeaderboardType((int)type).Build(), OmgServerConnection.PLAYER_SERVICE_ID);
        }

        public void OnLeaderboardsInfos(LeaderboardInfoEvent infos)
        {
            m_seasonNumber = infos.SeasonNumber;
            m_minimumLevel = infos.MinimumLevelInSeasonal;
            m_minimumMatchInLifetime = infos.MinimumMatchesInLifetime;
        }

        public void OnLeaderboardEntries(LeaderboardEntriesEvent infos)
        {
            OnLeaderBoardEntries.SafeInvoke((LeaderboardTypes)infos.LeaderboardType, infos.EntriesList);
        }

        public void OnLeaderboardPersonalEntry(LeaderboardPersonalEntryEvent infos)
        {
            // Subscribers get null when the player has no entry on that leaderboard, so they must
            // check for it before use.
            if (infos.HasEntry)
                OnLeaderBoardPersonalEntry.SafeInvoke((LeaderboardTypes)infos.LeaderboardType, infos.Entry);
            else
                OnLeaderBoardPersonalEntry.SafeInvoke((LeaderboardTypes)infos.LeaderboardType, null);
        }
    }
}
