// Stand-in server (not the game's server): the game connection's session messages, answered plainly from
// the command and the stored account.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Player;

namespace StandInServer
{
    public sealed class GameService : SpinService
    {
        public GameService(Settings settings, int port, IEnumerable<Type> protocolClasses)
            : base(settings, port, protocolClasses)
        {
        }

        protected override bool HandleInSession(Session session, IMessageLite message, string service)
        {
            var account = session.Account;
            if (message is PlayerPublicProtocol.GetPlayerInitialDataCmd)
            {
                session.Peer.Send(PlayerPublicProtocol.PlayerAccountLoadedEvent.CreateBuilder()
                    .SetHash(account.Login.Aggregate(17, (h, c) => h * 31 + c)).SetNickName(account.NickName)
                    .SetAccountType("PELNERIX").SetAdmin(false)
                    .SetKamas(account.Kamas).SetFragments(0).SetWheelTokens(0).SetTutorialStep(account.TutorialStep)
                    .SetSeasonRank(PlayerPublicProtocol.PlayerRankInfo.CreateBuilder()
                        .SetXp(0).SetLevel(1).SetFloorXpForLevel(0).SetCeilXPForLevel(100).SetBestLevel(1))
                    .SetClientPrefs(account.ClientPrefs ?? PlayerPublicProtocol.ClientPreferences.DefaultInstance).Build());
                return true;
            }
            if (message is PlayerPublicProtocol.UpdateClientPrefsCmd)
            {
                var changes = ((PlayerPublicProtocol.UpdateClientPrefsCmd)message).PrefChanges;
                account.ClientPrefs = account.ClientPrefs == null ? changes
                    : PlayerPublicProtocol.ClientPreferences.CreateBuilder(account.ClientPrefs).MergeFrom(changes).Build();
                return true;
            }
            return false;
        }
    }

    public sealed class ChatService : SpinService
    {
        public ChatService(Settings settings, int port, IEnumerable<Type> protocolClasses)
            : base(settings, port, protocolClasses)
        {
        }

        protected override bool HandleInSession(Session session, IMessageLite message, string service)
        {
            if (message is com.pelnerix.chat.Protocol.Connect)
            {
                session.Peer.Send(com.pelnerix.chat.Protocol.Connected.DefaultInstance);
                return true;
            }
            return false;
        }
    }
}
