/*
 * Sends one game message through the codec and back. A codec is built from a chosen list of
 * protocol types, and a finished-game event is encoded into a client-to-proxy envelope. Its uuid
 * and payload are then copied into a proxy-to-client envelope, and decoding that envelope must
 * give back an equal event. The encode and decode steps share only the codec instance, so the id
 * written by one is the id the other looks up.
 */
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
            // Whole protocol classes and single message types are mixed in one array. The factory
            // takes them as one sequence, so building the codec at all is part of what passes or
            // fails here.
            ICodec codec = CodecFactory.ForProtocol(new[]
            {
                typeof(OmgPublicProtocol), typeof(OmgPublicPbo), typeof(GuestPublicProtocol), typeof(LeaderboardPublicProtocol),
                typeof(TutorialPublicProtocol), typeof(AdminPublicProtocol), typeof(GamesSpectatorPublicProtocol),
                typeof(GamesPublicProtocol.GameStartedEvent), typeof(GamesPublicProtocol.GameFinishedEvent), typeof(GamesPublicProtocol.Card),
                typeof(ShopPublicProtocol.BalanceEvent), typeof(ShopPublicProtocol.BuyItemCmd),
                typeof(ShopPublicProtocol.BuyItemResultEvent), typeof(ShopPublicProtocol.UpdateBalanceCmd),
                typeof(com.pelnerix.chat.Protocol.UserPresence), typeof(com.pelnerix.chat.Protocol.SetEndpointOccupation),
            });
            // Three result handlers are added in a set order, so the repeated field's order can be
            // checked after decoding.
            GamesPublicProtocol.GameFinishedEvent sent = GamesPublicProtocol.GameFinishedEvent.CreateBuilder()
                .SetResult(GamesPublicProtocol.GameFinishedEvent.Types.Result.WIN)
                .SetWinnerPlayer(1)
                .AddResultHandlers(GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType.FINISH_MESSAGE)
                .AddResultHandlers(GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType.Quests)
                .AddResultHandlers(GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType.DUNGEON_REWARDS)
                .Build();

            ProxyProtocol.ClientToProxy outgoing = codec.Encode(sent, CommonMessages.CreateServiceId("omg-games"));
            // The envelope carries the id as a uuid; once formatted, it must equal the event's
            // generated _messageId text.
            Assert.Equal(GamesPublicProtocol.GameFinishedEvent._messageId, Protobuf.Format(outgoing.MessageUuid));

            // Only the uuid and payload are carried over, so the service id given to Encode plays
            // no part in decoding.
            ProxyProtocol.ProxyToClient incoming = ProxyProtocol.ProxyToClient.CreateBuilder()
                .SetMessageUuid(outgoing.MessageUuid)
                .SetData(outgoing.Data)
                .Build();
            // IsType fails on any other decoded type and returns the event already cast for the
            // checks below.
            GamesPublicProtocol.GameFinishedEvent received = Assert.IsType<GamesPublicProtocol.GameFinishedEvent>(codec.Decode(incoming));

            Assert.Equal(sent, received);
            Assert.Equal(1, received.WinnerPlayer);
            Assert.Equal(new[]
            {
                GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType.FINISH_MESSAGE,
                GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType.Quests,
                GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType.DUNGEON_REWARDS,
            }, received.ResultHandlersList);
        }
    }
}
