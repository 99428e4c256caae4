/*
 * Keeps the client's offering and offering-sheet state in step with the player service. Three
 * event handlers translate raw ids into typed ids and apply them to OmgMain.OfferingsManager. Each
 * handler hands its update to WhenDataLoaded.Execute instead of applying it directly, then ends at
 * once. Two public methods send reveal and sheet-reward commands to the player service.
 */
using System.Collections;
using static Assets.Code.Core.ActionsDelaying;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Player;
using pr = Pelnerix.OMG.Player.PlayerPublicProtocol;
using System.Linq;

namespace Pelnerix.OMG.Network
{
	public class OfferingsFrame : MessageFrame
	{
		public OfferingsFrame(IOmgConnection connection)
		: base(connection)
		{
			WhenReceiveEnqueue<pr.OfferingsModificationEvent>(OnOfferingObtainedEvent);
            WhenReceiveEnqueue<pr.OfferingsOwnedEvent>(OnOfferingsOwnedEvent);
            WhenReceiveEnqueue<pr.OfferingsSheetsEvent>(OnOfferingsSheetEvent);
		}

		public void RevealOffering(OfferingId id)
		{
			pr.RevealOfferingCmd cmd = pr.RevealOfferingCmd.CreateBuilder().SetOfferingId(id.Value).Build();
			m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
		}

		public void RewardOfferingsSheetCmd(OfferingSheetId id)
		{
			pr.RewardOfferingsSheetCmd cmd = pr.RewardOfferingsSheetCmd.CreateBuilder().SetSheetId(id.Value).Build();
			m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
		}

		/// <summary>
		/// Added ids become NewlyOwned and removed ids become Locked, and removals are applied
		/// after additions.
		/// </summary>
		private IEnumerator OnOfferingObtainedEvent(pr.OfferingsModificationEvent msg)
		{
			WhenDataLoaded.Execute(() =>
			{
				msg.AddedList.ForEach(id => OmgMain.OfferingsManager.SetState(new OfferingId(id), OfferingStatus.NewlyOwned));
                msg.RemovedList.ForEach(id => OmgMain.OfferingsManager.SetState(new OfferingId(id), OfferingStatus.Locked));
			});

			yield break;
		}
        /// <summary>
        /// Revealed and unrevealed id lists are passed together in a single call.
        /// </summary>
        private IEnumerator OnOfferingsOwnedEvent(pr.OfferingsOwnedEvent msg)
        {
			WhenDataLoaded.Execute(() =>
			{
				OmgMain.OfferingsManager.SetOfferingsOwned(msg.RevealedList.Select(id => new OfferingId(id)), msg.UnrevealedList.Select(id => new OfferingId(id)));
			});
            yield break;
        }

		/// <summary>
		/// Done sheets are applied before rewarded ones, each list in one call.
		/// </summary>
		private IEnumerator OnOfferingsSheetEvent(pr.OfferingsSheetsEvent msg)
		{
			WhenDataLoaded.Execute(() =>
		    {
				OmgMain.OfferingsManager.SetSheetState(OfferingSheetState.Done, msg.DoneIdsList.Select(s => new OfferingSheetId(s)));
				OmgMain.OfferingsManager.SetSheetState(OfferingSheetState.Rewarded, msg.RewardedIdsList.Select(s => new OfferingSheetId(s)));
			});
			yield break;
		}

	}
}
