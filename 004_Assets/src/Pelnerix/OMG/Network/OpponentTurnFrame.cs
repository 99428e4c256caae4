/*
 * During the opponent's turn, shows an "opponent's turn" hint when the player's card drag fails
 * and queues handlers for two play messages. Unless the opponent is an AI, it runs a coroutine
 * that previews random opponent cards at random intervals. Dispose undoes each of these.
 */
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG.Games;
using UnityEngine;

namespace Pelnerix.OMG.Network
{
	public class OpponentTurnFrame : MessageFrame
	{
		private static readonly float WAIT_MIN_BETWEEN_PREVIEW_CARD = 0.5f;
		private static readonly float WAIT_MAX_BETWEEN_PREVIEW_CARD = 3.0f;
		private static readonly float WAIT_MIN_PREVIEW_CARD = 0.5f;
		private static readonly float WAIT_MAX_PREVIEW_CARD = 3.0f;

		private Coroutine m_simulateActivityCouroutine;
		private System.Action m_cancelOverlay;

		public OpponentTurnFrame(IOmgConnection connection)
			: base(connection)
		{
			// Must be matched by the unsubscribe in Dispose; otherwise the singleton's event keeps
			// this frame reachable and the hint keeps appearing.
			GameSingleton.Instance.OnCardDragError += OnCardDragError;

			this.WhenReceiveEnqueue<GamesPlayingPublicProtocol.PlayCardSuccessEvent>((value) => OnPlayCardSuccessEvent(value));
			this.WhenReceiveEnqueue<GamesPlayingPublicProtocol.WarnEndOfTurnEvent>((value) => OnWarnEndOfTurnEvent(value));
			var hand = OmgMain.GetHandView(FightSide.Opponent);
			if (!OmgMain.FightInfo.OpponentIsIA)
			{
				m_simulateActivityCouroutine = StartCoroutine(SimulateExamineCard(hand));
			}
		}

		private void OnCardDragError(CardView cardView, bool dragEnable)
		{
			string hint = GameSingleton.GetText(i18nTextKey.OPPONENT_TURN);
			PopupInfoUI.DisplayInGameError(hint, 1);
		}

		private IEnumerator SimulateExamineCard(HandView hand)
		{
			while (true)
			{
				float delay = Random.Range(WAIT_MIN_BETWEEN_PREVIEW_CARD, WAIT_MAX_BETWEEN_PREVIEW_CARD);
				yield return new WaitForSeconds(delay);
				if (hand == null)
				{
					//Hand has been disposed the frame is closing
					break;
				}

				if (hand.CardCount > 0)
				{
					// Integer Random.Range excludes its upper bound, so with 4 cards the index is
					// 0 to 3. The float delays fall anywhere from 0.5 to 3 seconds.
					hand.StartCardPreviewSimulation(Random.Range(0, hand.CardCount));
					delay = Random.Range(WAIT_MIN_PREVIEW_CARD, WAIT_MAX_PREVIEW_CARD);
					yield return new WaitForSeconds(delay);
					if (hand == null)
					{
						//Hand has been disposed the frame is closing
						break;
					}
					hand.StopCardPreviewSimulation();
				}
			}
			// Clearing the field tells Dispose there is no coroutine left to stop.
			m_simulateActivityCouroutine = null;
		}

		public override void Dispose()
		{
			GameSingleton.Instance.OnCardDragError -= OnCardDragError;
			if (m_simulateActivityCouroutine != null)
			{
				StopCoroutine(m_simulateActivityCouroutine);
				m_simulateActivityCouroutine = null;
			}

			m_cancelOverlay.SafeInvoke();
			m_cancelOverlay = null;

			// If the coroutine was stopped between StartCardPreviewSimulation and
			// StopCardPreviewSimulation, the preview would stay open, so it is closed here while
			// the game UI exists.
			if (OmgMain.FrontGameUI == true)
			{
				var hand = OmgMain.GetHandView(FightSide.Opponent);
				hand.StopCardPreviewSimulation();
			}

			base.Dispose();
		}

		private IEnumerator OnPlayCardSuccessEvent(GamesPlayingPublicProtocol.PlayCardSuccessEvent msg)
		{
			yield return null;
		}

		private IEnumerator OnWarnEndOfTurnEvent(GamesPlayingPublicProtocol.WarnEndOfTurnEvent msg)
		{
			yield break;
		}
	}
}
