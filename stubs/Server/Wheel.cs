// Stand-in server (not the game's server): the wheel - the account's tokens (in its login event), and a run that
// spends one for a reward drawn from the wheel's rewards in the settings.
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Player;

namespace StandInServer
{
    public sealed partial class Settings
    {
        /// <summary>What a run of the wheel can give, one of them drawn each run.</summary>
        public List<WheelReward> Wheel { get; set; } = new List<WheelReward>();
    }

    public sealed class WheelReward
    {
        public int Kamas { get; set; }
        /// <summary>A booster of this id, when set.</summary>
        public uint? Booster { get; set; }
    }

    public sealed class Wheel : GameFeature
    {
        private readonly Random m_random = new Random();

        public override bool Handle(Session session, IMessageLite message)
        {
            if (!(message is PlayerPublicProtocol.RunWheelCmd))
                return false;
            var account = session.Account;
            if (account.WheelTokens <= 0 || Settings.Wheel.Count == 0)
            {
                // refused: the tokens as they are, no reward
                session.Peer.Send(Tokens(account));
                return true;
            }
            account.WheelTokens--;
            var drawn = Settings.Wheel[m_random.Next(Settings.Wheel.Count)];
            var reward = RewardPublicProtocol.Reward.CreateBuilder();
            if (drawn.Kamas > 0)
            {
                account.Kamas += drawn.Kamas;
                reward.SetKamas(drawn.Kamas);
            }
            if (drawn.Booster.HasValue)
            {
                Shop.AddBoosters(account, drawn.Booster.Value, 1);
                reward.AddBoosterUUID(drawn.Booster.Value);
            }
            session.Peer.Send(Tokens(account));
            session.Peer.Send(PlayerPublicProtocol.RunWheelEvent.CreateBuilder().SetReward(reward).Build());
            session.Peer.Send(Shop.Balance(account));
            return true;
        }

        private static PlayerPublicProtocol.PlayerWheelTokensEvent Tokens(Account account)
        {
            return PlayerPublicProtocol.PlayerWheelTokensEvent.CreateBuilder().SetWheelTokens(account.WheelTokens)
                .SetFromReward(false).Build();
        }
    }
}
