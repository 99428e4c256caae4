/*
 * Turns draft-mode requests into protocol-buffer commands and sends them over the connection
 * inherited from MessageFrame. Commands that move a player's draft along go to the player service,
 * while draft game creation and its cancellation go to the game service. Each method builds one
 * message and sends it at once. No method here waits for or reads a reply.
 */
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using static Pelnerix.OMG.Games.GamesDraftPublicProtocol;
using Pelnerix.OMG.Network;
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using Common = Pelnerix.OMG.Games.Common;
using CreationProtocol = Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using DraftProtocol = Pelnerix.OMG.Games.GamesDraftPublicProtocol;

namespace Assets.Code.Network
{
	public class DraftFrame : MessageFrame
	{
		public DraftFrame(IConnection connection) : base(connection)
		{
		}

		public void GetDraftStateCmd()
		{
			GetDraftStateCmd cmd = DraftProtocol.GetDraftStateCmd.CreateBuilder().Build();
			m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
		}

		public void MarkDraftVideoSeenCmd()
		{
			MarkDraftVideoSeenCmd cmd = DraftProtocol.MarkDraftVideoSeenCmd.CreateBuilder().Build();
			m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
		}

		public void PurchaseDraftEntranceCmd()
		{
			PurchaseDraftEntranceCmd cmd = DraftProtocol.PurchaseDraftEntranceCmd.CreateBuilder().Build();
			m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
		}

		public void GetRandomDraftGodCmd()
		{
			GetRandomDraftGodCmd cmd = DraftProtocol.GetRandomDraftGodCmd.CreateBuilder().Build();
			m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
		}

		public void ValidateDraftGodCmd()
		{
			ValidateDraftGodCmd cmd = DraftProtocol.ValidateDraftGodCmd.CreateBuilder().Build();
			m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
		}

		/// <summary>
		/// The card ids are unwrapped to their raw Value while the message is built. An empty
		/// sequence still sends a command, just with no cards listed.
		/// </summary>
		public void SelectDraftCardsCmd(IEnumerable<TradingCardId> tradingCardIds)
		{
			SelectDraftCardsCmd cmd = DraftProtocol.SelectDraftCardsCmd
				.CreateBuilder()
				.AddRangeTradingCards(tradingCardIds.Select(id => id.Value))
				.Build();
			m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
		}

		public void GetDraftRewardsCmd()
		{
			GetDraftRewardsCmd cmd = DraftProtocol.GetDraftRewardsCmd.CreateBuilder().Build();
			m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
		}

		public void ResignDraftCmd()
		{
			ResignDraftCmd cmd = DraftProtocol.ResignDraftCmd.CreateBuilder().Build();
			m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
		}

		/// <summary>
		/// The game type is always DRAFT. The all-in flag is written only when true, so a false
		/// call leaves the field unset rather than explicitly false. The chosen god travels as the
		/// custom entries built by MatchMakingFrame.BuildCustoms.
		/// </summary>
		public void CreateGameCmd(God god, int phase, bool allIn)
		{
			CreateGameCmd.Builder builder = CreationProtocol.CreateGameCmd.CreateBuilder()
				.SetType(Common.GameType.DRAFT);

			if (allIn)
			{
				builder.SetDraftAllIn(true);
			}

			builder.AddRangeCustom(MatchMakingFrame.BuildCustoms(god));

			m_connection.Send(builder.Build(), OmgServerConnection.GAME_SERVICE_ID, false);
		}

		/// <summary>
		/// Sent to the game service like CreateGameCmd, not to the player service like the other
		/// draft commands.
		/// </summary>
		public void CancelGameCmd()
		{
			CancelGameCreationCmd cmd = CancelGameCreationCmd.CreateBuilder().Build();
			m_connection.Send(cmd, OmgServerConnection.GAME_SERVICE_ID, false);
		}
	}
}
