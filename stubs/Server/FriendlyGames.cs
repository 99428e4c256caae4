// Stand-in server (not the game's server): a friendly game between two friends - the challenge, its answer, each
// player's deck - relayed between their game sessions, then the fight's game between them.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using Reason = Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason;
using GameType = Pelnerix.OMG.Games.Common.GameType;

namespace StandInServer
{
    public sealed class FriendlyGames : GameFeature
    {
        /// <summary>A challenge sent and not yet started or given up.</summary>
        sealed class Challenge
        {
            public Account From, To;
            public bool Accepted;
            /// <summary>The deck each player chose once accepted.</summary>
            public readonly Dictionary<Account, FriendlyDeckUsedCmd> Decks = new Dictionary<Account, FriendlyDeckUsedCmd>();

            public Account Other(Account one)
            {
                return one == From ? To : From;
            }
        }

        readonly List<Challenge> m_challenges = new List<Challenge>();

        public override bool Handle(Session session, IMessageLite message)
        {
            var me = session.Account;
            if (message is CreateFriendlyGameCmd)
            {
                var name = ((CreateFriendlyGameCmd)message).FriendName;
                var friend = Online(name);
                if (friend == null)
                {
                    session.Peer.Send(Aborted(name, Reason.OPPONENT_NOT_FOUNT));
                    return true;
                }
                m_challenges.RemoveAll(c => c.From == me && c.To == friend.Account);
                m_challenges.Add(new Challenge { From = me, To = friend.Account });
                friend.Peer.Send(FriendlyGameRequestEvent.CreateBuilder().SetFriendNickname(me.NickName).Build());
            }
            else if (message is FriendlyAcceptRequestCmd)
            {
                var name = ((FriendlyAcceptRequestCmd)message).FriendNickname;
                var challenge = m_challenges.FirstOrDefault(c => c.To == me && c.From.IsNamed(name) && !c.Accepted);
                if (challenge == null)
                {
                    session.Peer.Send(Aborted(name, Reason.OPPONENT_GONE));
                    return true;
                }
                challenge.Accepted = true;
                Send(challenge.From, FriendlyDeck(me));
                session.Peer.Send(FriendlyDeck(challenge.From));
            }
            else if (message is FriendlyDeclineRequestCmd)
            {
                var challenge = Find(me, ((FriendlyDeclineRequestCmd)message).FriendNickname);
                if (challenge != null && m_challenges.Remove(challenge))
                    Send(challenge.Other(me), Aborted(me.NickName, Reason.OPPONENT_DECLINE));
            }
            else if (message is CancelFriendlyGameCreationCmd)
            {
                var challenge = Find(me, ((CancelFriendlyGameCreationCmd)message).FriendName);
                if (challenge != null && m_challenges.Remove(challenge))
                    Send(challenge.Other(me), Aborted(me.NickName, Reason.CANCEL));
            }
            else if (message is FriendlyDeckUsedCmd)
            {
                var deck = (FriendlyDeckUsedCmd)message;
                var challenge = Find(me, deck.FriendNickname);
                if (challenge == null || !challenge.Accepted)
                {
                    session.Peer.Send(Aborted(deck.FriendNickname, Reason.OPPONENT_GONE));
                    return true;
                }
                challenge.Decks[me] = deck;
                if (challenge.Decks.Count == 2)
                {
                    m_challenges.Remove(challenge);
                    Start(Online(challenge.From.NickName), challenge.Decks[challenge.From], Online(challenge.To.NickName), challenge.Decks[challenge.To]);
                }
            }
            else
                return false;
            return true;
        }

        /// <summary>Both players accepted and chose their decks: the fight's game (FRIENDLY) between the two sessions, with
        /// the deck of the id in each player's command (the challenger plays first).</summary>
        void Start(Session challenger, FriendlyDeckUsedCmd challengerDeck, Session challenged, FriendlyDeckUsedCmd challengedDeck)
        {
            var fight = ((GameService)Service).Feature<Fight>();
            var decks = new[] { fight.Deck(challengerDeck.DeckId.ToGuid(), challenger.Account), fight.Deck(challengedDeck.DeckId.ToGuid(), challenged.Account) };
            if (decks.Contains(null))
            {
                challenger.Peer.Send(Aborted(challenged.Account.NickName, Reason.CANCEL));
                challenged.Peer.Send(Aborted(challenger.Account.NickName, Reason.CANCEL));
                return;
            }
            foreach (var session in new[] { challenger, challenged })
                session.Peer.Send(GameCreationStatusEvent.CreateBuilder().SetStatus(GameCreationStatusEvent.Types.CreationStatus.CREATED).Build());
            fight.Start(GameType.FRIENDLY, challenger, decks[0], challenged, decks[1]);
        }

        public override void Closed(Session session)
        {
            foreach (var challenge in m_challenges.Where(c => c.From == session.Account || c.To == session.Account).ToList())
            {
                m_challenges.Remove(challenge);
                Send(challenge.Other(session.Account), Aborted(session.Account.NickName, Reason.OPPONENT_GONE));
            }
        }

        /// <summary>The challenge between this account and the named one, whoever sent it.</summary>
        Challenge Find(Account me, string name)
        {
            return m_challenges.FirstOrDefault(c => c.From == me && c.To.IsNamed(name) || c.To == me && c.From.IsNamed(name));
        }

        void Send(Account to, IMessageLite message)
        {
            var session = Online(to.NickName);
            if (session != null)
                session.Peer.Send(message);
        }

        static FriendlyGameCreationAbortedEvent Aborted(string friend, Reason reason)
        {
            return FriendlyGameCreationAbortedEvent.CreateBuilder().SetFriendName(friend).SetReason(reason).Build();
        }

        static GetFriendlyDeckEvent FriendlyDeck(Account friend)
        {
            return GetFriendlyDeckEvent.CreateBuilder().SetFriendNickname(friend.NickName).Build();
        }
    }
}
