using System;
using Google.ProtocolBuffers;
using Pelnerix.OMG;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Guest;
using Pelnerix.OMG.Leaderboard;
using Pelnerix.Spin;
using Pelnerix.Spin.Connector.Codec;
using Xunit;

namespace Tests
{
    public class ProtocolTests
    {
        /// <summary>
        /// A codec over the added protocol classes: every nested message is registered by its
        /// MessageId (a duplicate or malformed id makes the codec build throw), and a game message
        /// goes out and comes back through the proxy envelopes.
        /// </summary>
        [Fact]
        public void AddedGameMessageRoundTripsThroughTheCodecByItsMessageId()
        {
            ICodec codec = CodecFactory.ForProtocol(new[]
            {
                typeof(OmgPublicProtocol), typeof(GuestPublicProtocol), typeof(LeaderboardPublicProtocol),
                typeof(TutorialPublicProtocol), typeof(AdminPublicProtocol), typeof(GamesSpectatorPublicProtocol),
                typeof(ShopPublicProtocol.BalanceEvent), typeof(ShopPublicProtocol.BuyItemCmd),
                typeof(ShopPublicProtocol.BuyItemResultEvent), typeof(ShopPublicProtocol.UpdateBalanceCmd),
                typeof(com.pelnerix.chat.Protocol.UserPresence), typeof(com.pelnerix.chat.Protocol.SetEndpointOccupation),
            });
            ShopPublicProtocol.BalanceEvent sent = ShopPublicProtocol.BalanceEvent.CreateBuilder()
                .SetKama(1200)
                .SetFragment(35)
                .AddBooster(ShopPublicProtocol.BalanceEvent.Types.Booster.CreateBuilder().SetId(4).SetQuantity(2))
                .AddBooster(ShopPublicProtocol.BalanceEvent.Types.Booster.CreateBuilder().SetId(7).SetQuantity(300))
                .Build();

            ProxyProtocol.ClientToProxy outgoing = codec.Encode(sent, CommonMessages.CreateServiceId("omg-players"));
            Assert.Equal(ShopPublicProtocol.BalanceEvent._messageId, Protobuf.Format(outgoing.MessageUuid));

            ProxyProtocol.ProxyToClient incoming = ProxyProtocol.ProxyToClient.CreateBuilder()
                .SetMessageUuid(outgoing.MessageUuid)
                .SetData(outgoing.Data)
                .Build();
            ShopPublicProtocol.BalanceEvent received = Assert.IsType<ShopPublicProtocol.BalanceEvent>(codec.Decode(incoming));

            Assert.Equal(sent, received);
            Assert.Equal(300u, received.BoosterList[1].Quantity);
            Assert.Equal(35u, received.Fragment);
        }
    }
}
