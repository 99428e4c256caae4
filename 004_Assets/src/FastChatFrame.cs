/*
 * Sends a fast-chat entry to the game service as a FastChatCmd carrying the entry's integer value.
 */
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using Pelnerix.OMG.Network;
using com.pelnerix.omg.data;

public class FastChatFrame : MessageFrame
{
	public FastChatFrame(IConnection connection)
		: base(connection)
	{
	}

	public void Send(FastChatEntry entry)
	{
		FastChatCmd message = FastChatCmd.CreateBuilder().SetEntry((int)entry).Build();
		m_connection.Send(message, OmgServerConnection.GAME_SERVICE_ID);
	}
}
