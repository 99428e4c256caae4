// Stand-in server (not the game's server): a friend watching a player's game - the request, the player's answer, the
// watch stopped or kicked - relayed between their game sessions; once accepted, the watcher gets the fight's game as
// the player sees it (its state, then its messages as they are sent, until its end), the player's hidden cards hidden
// while the player's spectator option (ShowAllToWatcherCmd) hides them.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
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
            /// <summary>Asked of the opponent of the game the watcher watches: shown its hand and dofus, not a game of its own.</summary>
            public bool SecondPlayer;
            /// <summary>The watched game, once accepted (null for a second player).</summary>
            public Game Game;
        }

        readonly List<Watch> m_watches = new List<Watch>();
        Fight m_fight;

        public override void Ready()
        {
            m_fight = ((GameService)Service).Feature<Fight>();
            m_fight.Sent += Relay;
        }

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
                if (!request.SecondPlayer)
                    m_watches.RemoveAll(w => w.Watcher == me);
                m_watches.Add(new Watch { Watcher = me, Watched = watched.Account, SecondPlayer = request.SecondPlayer });
                watched.Peer.Send(WatchGameRequestCmd.CreateBuilder().SetNickname(me.NickName).SetSecondPlayer(request.SecondPlayer).Build());
            }
            else if (message is WatchGameAcceptRequestCmd)
            {
                var watch = Find(((WatchGameAcceptRequestCmd)message).FriendNickname, me);
                var game = m_fight.GameOf(me);
                if (watch != null && game != null)
                {
                    watch.Accepted = true;
                    Console.WriteLine("[Spectators] {0} watches {1}'s game", watch.Watcher.NickName, me.NickName);
                    var side = game.Sides.First(s => s.Account == me);
                    if (watch.SecondPlayer)
                    {
                        var hand = side.Hand.Select(c => Card.CreateBuilder().SetId(c.Id).SetTradingCardId(c.TradingCardId).Build());
                        Send(watch.Watcher, SecondPlayerInformationEvent.CreateBuilder().SetDofusPlacementEvent((DofusPlacementEvent)Hide(m_fight.Dofus(game, side), me))
                            .AddRangeOpponentHand(hand.Select(c => (Card)Hide(c, me))).Build());
                        return true;
                    }
                    watch.Game = game;
                    Send(watch.Watcher, Hide(m_fight.Reconnection(game, side), me));
                }
                else if (watch != null && m_watches.Remove(watch))
                    Send(watch.Watcher, WatchGameAbortEvent.CreateBuilder().SetReason(AbortReason.TARGET_NOT_IN_MATCH).Build());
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
            else
                return false;
            return true;
        }

        public override void Closed(Session session)
        {
            m_watches.RemoveAll(w => w.Watcher == session.Account || w.Watched == session.Account);
        }

        /// <summary>
        /// A game's message to a side, to the watchers of that side: all but its own start and the answers to its own
        /// commands; the game's events with the cards drawn hidden (as its opponent gets them) while the side hides its
        /// cards. The game's end ends the watch.
        /// </summary>
        void Relay(GameSide side, IMessageLite message)
        {
            foreach (var watch in m_watches.Where(w => w.Game != null).ToList())
            {
                var watched = watch.Game.Sides.First(s => s.Account == watch.Watched);
                bool events = message is GameEventsEvent, shown = watch.Watched.ShowAllToWatchers;
                if (side == watched && !(events && !shown) || side == watch.Game.Other(watched) && events && !shown)
                {
                    if (message is GameStartedEvent || message is ReconnectionEvent || message is MulliganStartEvent || message is PlayCardSuccessEvent
                        || message is CommandErrorEvent || message is FastChatEvent)
                        continue;
                    var finished = message as GameFinishedEvent;
                    Send(watch.Watcher, finished != null ? GameFinishedEvent.CreateBuilder(finished).ClearResultHandlers().Build() : Hide(message, watch.Watched));
                    if (finished != null)
                        m_watches.Remove(watch);
                }
            }
        }

        /// <summary>What a watcher is shown of the player's own cards: their faces and its true dofus only while it shows them.</summary>
        static IMessageLite Hide(IMessageLite message, Account player)
        {
            if (player.ShowAllToWatchers)
                return message;
            var reco = message as ReconnectionEvent;
            if (reco != null)
                return ReconnectionEvent.CreateBuilder(reco).ClearOwnHand().AddRangeOwnHand(reco.OwnHandList.Select(c => (Card)Hide(c, player)))
                    .SetDofusPlacementEvent((DofusPlacementEvent)Hide(reco.DofusPlacementEvent, player)).Build();
            if (message is DofusPlacementEvent)
                return DofusPlacementEvent.CreateBuilder((DofusPlacementEvent)message).ClearMyDofuses().Build();
            if (message is Card)
                return Card.CreateBuilder((Card)message).ClearTradingCardId().Build();
            var mulligan = message as MulliganDoneEvent;
            return mulligan == null ? message : MulliganDoneEvent.CreateBuilder(mulligan).ClearCardAdded()
                .AddRangeCardAdded(mulligan.CardAddedList.Select(c => CardInfo.CreateBuilder(c).SetTradingCardId(0).Build())).Build();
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
