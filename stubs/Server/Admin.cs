// Stand-in server (not the game's server): the admin service's console commands (AdminExecuteCmd, answered with
// AdminExecuteEvent). The player's currency, wheel token and tutorial commands change the sender's account and send
// its connected sessions the events the client reads; any other command is answered that the stand-in does not run it.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Player;

namespace StandInServer
{
    public sealed partial class Account
    {
        public int Fragments { get; set; }
        public int WheelTokens { get; set; }
        /// <summary>Ids of the tutorial blocks switched on.</summary>
        public List<int> TutorialBlocks { get; set; } = new List<int>();
    }

    public sealed class Admin : GameFeature
    {
        public override void FillAccount(Session session, PlayerPublicProtocol.PlayerAccountLoadedEvent.Builder account)
        {
            account.SetFragments(session.Account.Fragments).SetWheelTokens(session.Account.WheelTokens)
                .AddRangeTutorialBlocks(session.Account.TutorialBlocks);
        }

        public override bool Handle(Session session, IMessageLite message)
        {
            var command = message as AdminPublicProtocol.AdminExecuteCmd;
            if (command == null)
                return false;
            var result = Execute(session, command.Command, command.ArgsList);
            session.Peer.Send(AdminPublicProtocol.AdminExecuteEvent.CreateBuilder().SetResult(result).Build());
            return true;
        }

        private string Execute(Session session, string name, IList<string> args)
        {
            var account = session.Account;
            var received = "'" + name + "' with arguments [" + string.Join(", ", args) + "]";
            int value;
            if (!IsRun(name))
                return received + ": the stand-in server does not run this command";
            if (args.Count < (name == "player/tutoBlock" ? 2 : 1) || !int.TryParse(args[0], out value))
                return received + ": refused, a number is expected";
            var add = name.StartsWith("player/add", StringComparison.Ordinal);
            switch (name)
            {
                case "player/addKama":
                case "player/setKama":
                    account.Kamas = Math.Max(0, (add ? account.Kamas : 0) + value);
                    Send(session, Shop.Balance(account));
                    return received + ": kamas " + account.Kamas;
                case "player/addFragment":
                case "player/setFragment":
                    account.Fragments = Math.Max(0, (add ? account.Fragments : 0) + value);
                    Send(session, Shop.Balance(account));
                    return received + ": fragments " + account.Fragments;
                case "player/addWheelToken":
                case "player/setWheelToken":
                    account.WheelTokens = Math.Max(0, (add ? account.WheelTokens : 0) + value);
                    Send(session, PlayerPublicProtocol.PlayerWheelTokensEvent.CreateBuilder()
                        .SetWheelTokens(account.WheelTokens).SetFromReward(false).Build());
                    return received + ": wheel tokens " + account.WheelTokens;
                case "player/tutoStep":
                    account.TutorialStep = value;
                    Send(session, TutorialPublicProtocol.TutorialStateEvent.CreateBuilder().SetStep(value).Build());
                    return received + ": tutorial step " + value;
                default: // player/tutoBlock
                    bool on;
                    if (!bool.TryParse(args[1], out on))
                        return received + ": refused, true or false is expected";
                    account.TutorialBlocks.Remove(value);
                    if (on)
                        account.TutorialBlocks.Add(value);
                    Send(session, TutorialPublicProtocol.TutorialBlockEvent.CreateBuilder().AddRangeBlock(account.TutorialBlocks).Build());
                    return received + ": tutorial blocks [" + string.Join(", ", account.TutorialBlocks) + "]";
            }
        }

        private static bool IsRun(string name)
        {
            return new[] { "Kama", "Fragment", "WheelToken" }.Any(c => name == "player/add" + c || name == "player/set" + c)
                || name == "player/tutoStep" || name == "player/tutoBlock";
        }


        /// <summary>To every game session of the account (the one that sent the command among them).</summary>
        private void Send(Session session, IMessageLite update)
        {
            foreach (var other in Service.Sessions.Where(s => s.Account == session.Account))
                other.Peer.Send(update);
        }
    }
}
