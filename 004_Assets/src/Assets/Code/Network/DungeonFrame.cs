/*
 * Sends dungeon-mode commands to the player service over the inherited connection, building one
 * message per call. The purchase commands identify the room only by the raw Value of its id.
 */
using static Pelnerix.OMG.Games.GamesDungeonPublicProtocol;
using Pelnerix.OMG.Network;
using DungeonProtocol = Pelnerix.OMG.Games.GamesDungeonPublicProtocol;

namespace Assets.Code.Network
{
	public class DungeonFrame : MessageFrame
	{
		public DungeonFrame(IConnection connection) : base(connection)
		{
		}

		public void MarkDungeonVideoAsSeenCmd()
		{
			MarkDungeonVideoAsSeenCmd cmd = DungeonProtocol.MarkDungeonVideoAsSeenCmd.CreateBuilder().Build();
			m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
		}
		public void GetDungeonStatesCmd()
		{
			GetDungeonStatesCmd cmd = DungeonProtocol.GetDungeonStatesCmd.CreateBuilder().Build();
			m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
		}

		/// <summary>
		/// Entry and card purchases differ only in message type; both carry the same room id field.
		/// </summary>
		public void BuyDungeonRoomEntryCmd(com.pelnerix.omg.data.DungeonRoomId id)
		{
			BuyDungeonRoomEntryCmd cmd = DungeonProtocol.BuyDungeonRoomEntryCmd.CreateBuilder().SetRoomId(id.Value).Build();
			m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
		}
		public void BuyDungeonRoomCardsCmd(com.pelnerix.omg.data.DungeonRoomId id)
		{
			BuyDungeonRoomCardsCmd cmd = DungeonProtocol.BuyDungeonRoomCardsCmd.CreateBuilder().SetRoomId(id.Value).Build();
			m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
		}
	}
}
