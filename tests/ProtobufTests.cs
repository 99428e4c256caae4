using System.IO;
using System.Linq;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Games;
using Pelnerix.Spin;
using Pelnerix.Spin.Connector.Codec;
using Xunit;

namespace Tests
{
    public class ProtobufTests
    {
        /// <summary>
        /// ReconnectionEvent (merged from its pieces) with scalar, enum, nested, repeated and packed
        /// fields goes through WriteTo and ParseFrom and comes back equal.
        /// </summary>
        [Fact]
        public void MessageComesBackEqualThroughWriteToAndParseFrom()
        {
            GamesPublicProtocol.ReconnectionEvent sent = GamesPublicProtocol.ReconnectionEvent.CreateBuilder()
                .SetInitialInfo(GamesPublicProtocol.GameStartedEvent.CreateBuilder().SetMyIndex(1).SetGameType(Common.GameType.DRAFT))
                .AddCurrentSummonAndAoe(Events.GameEventData.CreateBuilder()
                    .SetEventType(Events.GameEventData.Types.EventType.TURN_STARTED)
                    .SetSint1(-7).SetString1("Sram").SetUint1(4000000000).SetBool2(true)
                    .SetLocation1(Common.Location.CreateBuilder().SetLocType(Common.Location.Types.LocationType.CELL)
                        .SetCell(Common.CellCoord.CreateBuilder().SetX(2).SetY(3)))
                    .AddTriggeredEvents(Events.GameEventData.CreateBuilder().SetEventType(Events.GameEventData.Types.EventType.NOW).SetInt1(-5)))
                .AddPiles(3).AddPiles(-1).AddPiles(300)
                .SetState(GamesPublicProtocol.ReconnectionEvent.Types.PhaseState.PLAYING)
                .SetPlayerTurnIndex(1)
                .Build();

            MemoryStream stream = new MemoryStream();
            sent.WriteTo(stream);
            Assert.Equal(sent.SerializedSize, (int) stream.Length);
            GamesPublicProtocol.ReconnectionEvent received = GamesPublicProtocol.ReconnectionEvent.ParseFrom(stream.ToArray());

            Assert.Equal(sent, received);
            Assert.Equal(new[] { 3, -1, 300 }, received.PilesList.ToArray());
            Events.GameEventData summon = received.GetCurrentSummonAndAoe(0);
            Assert.Equal(-7, summon.Sint1);
            Assert.Equal(4000000000u, summon.Uint1);
            Assert.Equal(3, summon.Location1.Cell.Y);
            Assert.Equal(-5, summon.GetTriggeredEvents(0).Int1);
            Assert.Equal(GamesPublicProtocol.ReconnectionEvent.Types.PhaseState.PLAYING, received.State);
        }

        /// <summary>
        /// Fields the message does not know (varint, length-delimited, fixed64, fixed32) are skipped,
        /// whether they come between known fields or inside a nested message.
        /// </summary>
        [Fact]
        public void UnknownFieldsAreSkipped()
        {
            byte[] unknown = { 0x78, 0x96, 0x01, 0x72, 0x02, 0x61, 0x62, 0x69, 1, 2, 3, 4, 5, 6, 7, 8, 0x65, 1, 2, 3, 4 };
            byte[] cell = new byte[] { 0x08, 0x02 }.Concat(unknown).Concat(new byte[] { 0x10, 0x03 }).ToArray();
            byte[] location = new byte[] { 0x08, 0x03, 0x12, (byte) cell.Length }.Concat(cell).Concat(unknown).Concat(new byte[] { 0x18, 0x09 }).ToArray();

            Common.Location parsed = Common.Location.ParseFrom(location);

            Assert.Equal(Common.Location.Types.LocationType.CELL, parsed.LocType);
            Assert.Equal(2, parsed.Cell.X);
            Assert.Equal(3, parsed.Cell.Y);
            Assert.Equal(9, parsed.RowIndex);
            Assert.False(parsed.HasColumnIndex);
        }

        /// <summary>
        /// Bytes that stop inside a field, and a message lacking a required field, are refused with
        /// the runtime's InvalidProtocolBufferException.
        /// </summary>
        [Fact]
        public void BadBytesAreRefused()
        {
            Assert.Throws<InvalidProtocolBufferException>(() => Common.CellCoord.ParseFrom(new byte[] { 0x08, 0x02, 0x10 }));
            Assert.Throws<InvalidProtocolBufferException>(() => Common.CellCoord.ParseFrom(new byte[] { 0x08, 0x02 }));
        }

        /// <summary>
        /// The codec over every protocol class of 002 builds (no two messages share an id), and a
        /// message's MessageId is the Uuid the codec sends and looks it up by.
        /// </summary>
        [Fact]
        public void MessageIdIsWhatTheCodecLooksUp()
        {
            ICodec codec = CodecFactory.ForProtocol(typeof(GamesPublicProtocol).Assembly.GetTypes().Where(t => t.IsPublic && !t.IsNested));
            GamesCreationPublicProtocol.GameCreationStatusEvent sent = GamesCreationPublicProtocol.GameCreationStatusEvent.CreateBuilder()
                .SetStatus(GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus.SEARCHING_OPPONENT)
                .Build();

            ProxyProtocol.ClientToProxy outgoing = codec.Encode(sent, null);
            Assert.Equal(sent.MessageId, Protobuf.Format(outgoing.MessageUuid));

            ProxyProtocol.ProxyToClient incoming = ProxyProtocol.ProxyToClient.CreateBuilder()
                .SetMessageUuid(outgoing.MessageUuid)
                .SetData(outgoing.Data)
                .Build();
            Assert.Equal(sent, codec.Decode(incoming));
        }
    }
}
