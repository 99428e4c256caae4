// Stand-in server (not the game's server): the game connection's session messages, answered plainly from
// the command and the stored account by the game features (GameFeature classes, a file each).
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Player;

namespace StandInServer
{
    public sealed class GameService : SpinService
    {
        private readonly List<GameFeature> m_features;

        public GameService(Settings settings, int port, IEnumerable<Type> protocolClasses)
            : base(settings, port, protocolClasses)
        {
            m_features = StandInServer.Feature.All<GameFeature>(this, settings);
            m_features.ForEach(f => f.Ready());
        }

        public T Feature<T>() where T : GameFeature
        {
            return m_features.OfType<T>().First();
        }

        protected override bool HandleInSession(Session session, IMessageLite message, string service)
        {
            var account = session.Account;
            if (message is PlayerPublicProtocol.GetPlayerInitialDataCmd)
            {
                var loaded = PlayerPublicProtocol.PlayerAccountLoadedEvent.CreateBuilder()
                    .SetHash(account.Login.Aggregate(17, (h, c) => h * 31 + c)).SetNickName(account.NickName)
                    .SetAccountType(account.AccountType ?? "PELNERIX").SetAdmin(false)
                    .SetKamas(account.Kamas).SetFragments(0).SetWheelTokens(0).SetTutorialStep(account.TutorialStep)
                    .SetSeasonRank(PlayerPublicProtocol.PlayerRankInfo.CreateBuilder()
                        .SetXp(0).SetLevel(1).SetFloorXpForLevel(0).SetCeilXPForLevel(100).SetBestLevel(1))
                    .SetClientPrefs(account.ClientPrefs ?? PlayerPublicProtocol.ClientPreferences.DefaultInstance);
                foreach (var feature in m_features)
                    feature.FillAccount(session, loaded);
                session.Peer.Send(loaded.Build());
                foreach (var feature in m_features)
                    feature.AccountLoaded(session);
                return true;
            }
            if (message is PlayerPublicProtocol.UpdateClientPrefsCmd)
            {
                var changes = ((PlayerPublicProtocol.UpdateClientPrefsCmd)message).PrefChanges;
                account.ClientPrefs = account.ClientPrefs == null ? changes
                    : PlayerPublicProtocol.ClientPreferences.CreateBuilder(account.ClientPrefs).MergeFrom(changes).Build();
                return true;
            }
            return m_features.Any(f => f.Handle(session, message));
        }

        protected override IEnumerable<string> ReconnectionTags(Account account)
        {
            return m_features.SelectMany(f => f.ReconnectionTags(account));
        }

        protected override void Closed(Session session)
        {
            foreach (var feature in m_features)
                feature.Closed(session);
        }
    }

    public sealed class ChatService : SpinService
    {
        private readonly List<ChatFeature> m_features;

        public ChatService(Settings settings, int port, IEnumerable<Type> protocolClasses)
            : base(settings, port, protocolClasses)
        {
            m_features = Feature.All<ChatFeature>(this, settings);
            m_features.ForEach(f => f.Ready());
        }

        protected override bool HandleInSession(Session session, IMessageLite message, string service)
        {
            var handled = m_features.Any(f => f.Handle(session, message));
            if (message is com.pelnerix.chat.Protocol.Connect)
                foreach (var feature in m_features)
                    feature.ChatConnected(session);
            return handled;
        }

        protected override void Closed(Session session)
        {
            foreach (var feature in m_features)
                feature.Closed(session);
        }
    }
}
