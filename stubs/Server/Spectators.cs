// Stand-in server (not the game's server): a friend watching a player's game - the request, the player's answer, the
// watch stopped or kicked - relayed between their game sessions.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using static Pelnerix.OMG.Games.GamesSpectatorPublicProtocol;
using AbortReason = Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.WatchGameAbortEvent.Types.WatchAbortReason;

namespace StandInServer
{
    public sealed class Spectators : GameFeature
    {
        /// <summary>A watch asked (Accepted false) or under way.</summary>
        sealed class Watch
        {
            public Account Watcher, Watched;
            public bool Accepted;
        }

        readonly List<Watch> m_watches = new List<Watch>();

        public override bool Handle(Session session, IMessageLite message)
        {
            var me = session.Account;
            if (message is WatchGameRequestCmd)
            {
                var request = (WatchGameRequestCmd)message;
                var watched = Online(request.Nickname);
                // the game server knows who plays; the stand-in takes what the player's client told the chat
                if (watched == null || watched.Account.ChatOccupation == null || watched.Account.ChatOccupation.Occupation != "InGame")
                {
                    session.Peer.Send(WatchGameAbortEvent.CreateBuilder().SetReason(AbortReason.TARGET_NOT_IN_MATCH).Build());
                    return true;
                }
                m_watches.RemoveAll(w => w.Watcher == me);
                m_watches.Add(new Watch { Watcher = me, Watched = watched.Account });
                watched.Peer.Send(WatchGameRequestCmd.CreateBuilder().SetNickname(me.NickName).SetSecondPlayer(request.SecondPlayer).Build());
            }
            else if (message is WatchGameAcceptRequestCmd)
            {
                var watch = Find(((WatchGameAcceptRequestCmd)message).FriendNickname, me);
                if (watch != null)
                {
                    watch.Accepted = true;
                    // THE WATCH STARTS HERE: the fight's stand-in game is to send its state to the watcher's session
                    // (a spectator's game start) from this call point.
                    Console.WriteLine("[Spectators] {0} watches {1}'s game", watch.Watcher.NickName, me.NickName);
                }
            }
            else if (message is WatchGameDeclineRequestCmd)
            {
                var watch = Find(((WatchGameDeclineRequestCmd)message).FriendNickname, me);
                if (watch != null && m_watches.Remove(watch))
                    Send(watch.Watcher, WatchGameAbortEvent.CreateBuilder().SetReason(AbortReason.SPECTATOR_NOT_ALLOWED).Build());
            }
            else if (message is StopWatchingCmd)
            {
                foreach (var watch in m_watches.Where(w => w.Watcher == me).ToList())
                {
                    m_watches.Remove(watch);
                    Send(watch.Watched, WatchStopedByEvent.CreateBuilder().SetFriendName(me.NickName).Build());
                }
            }
            else if (message is KickWatcherCmd || message is KickAllWatcherCmd)
            {
                var kick = message as KickWatcherCmd;
                var reason = kick != null ? kick.Reason : ((KickAllWatcherCmd)message).Reason;
                foreach (var watch in m_watches.Where(w => w.Watched == me && (kick == null || w.Watcher.IsNamed(kick.FriendNickname))).ToList())
                {
                    m_watches.Remove(watch);
                    Send(watch.Watcher, KickedFromWatchEvent.CreateBuilder().SetReason(reason).SetWatchedName(me.NickName).Build());
                }
            }
            else if (message is ShowAllToWatcherCmd)
            {
                // what the watchers may see of the player's game: the fight's stand-in game's part
            }
            else
                return false;
            return true;
        }

        public override void Closed(Session session)
        {
            m_watches.RemoveAll(w => w.Watcher == session.Account || w.Watched == session.Account);
        }

        Watch Find(string watcher, Account watched)
        {
            return m_watches.FirstOrDefault(w => w.Watched == watched && w.Watcher.IsNamed(watcher));
        }

        void Send(Account to, IMessageLite message)
        {
            var session = Online(to.NickName);
            if (session != null)
                session.Peer.Send(message);
        }
    }
}
