/*
 * Follows the mulligan exchange with two flags: the player's own completion and the opponent's.
 * Each flag is set only after the matching callback's enumerator has been yielded. TryTerminated
 * then raises OnMulliganDone once both are set, or OnWaitForOpponent when only the player is done.
 * An opponent finishing first raises nothing until the player's own result arrives. End warnings
 * are relayed with the remaining time, and MulliganChoiceCmd sends the chosen card instance ids.
 */
using Pelnerix.OMG.Network;
using Pelnerix.Framework.Helpers.Extensions;
using System;

using System.Collections;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using System.Linq;

namespace Pelnerix.OMG.Network
{
    public class MulliganFrame : MessageFrame
    {
        //
        // Properties
        //

        private bool m_opponentTerminated = false;
        private bool m_terminated = false;

        //
        // Callback
        //

        public event Func<IList<int>, IList<CardInfo>, IList<CardInfo>, IEnumerator> OnPlayerMulliganDone;
        public event Func<IList<int>, int, IEnumerator> OnOpponentMulliganDone;
        public event Action<float> OnEndWarning;
        public event Action OnWaitForOpponent;
        public event Action OnMulliganDone;

        //
        // Constructor
        //

        public MulliganFrame(IOmgConnection connection)
            : base(connection)
        {
            WhenReceiveEnqueue<MulliganDoneByOpponentEvent>(OnMulliganDoneByOpponentEvent);
            WhenReceiveEnqueue<MulliganDoneEvent>(OnMulliganDoneEvent);
            WhenReceiveEnqueue<MulliganWarnEndEvent>(OnMulliganWarnEndEvent);
        }
        public override void Dispose()
        {
            base.Dispose();
            OnPlayerMulliganDone = null;
            OnOpponentMulliganDone = null;
            OnEndWarning = null;
            OnWaitForOpponent = null;
            OnMulliganDone = null;
        }
        //
        // Handle messages
        //

        private IEnumerator OnMulliganDoneEvent(MulliganDoneEvent msg)
        {
            IList<int> removedIds = msg.CardRemovedIdsList;
            IList<CardInfo> addedIds = msg.CardAddedList;
            IList<CardInfo> givenIds = msg.AdditionalCardsList;

            if (OnPlayerMulliganDone != null)
            {
                // With several subscribers, a Func event returns only the last one's enumerator,
                // and that is the only one yielded here.
                yield return OnPlayerMulliganDone(removedIds, addedIds, givenIds);
            }

            m_terminated = true;
            TryTerminated();
        }

        private IEnumerator OnMulliganDoneByOpponentEvent(MulliganDoneByOpponentEvent msg)
        {
            IList<int> cardIdList = msg.FinalCardsIdsList;

            if (OnOpponentMulliganDone != null)
            {
                yield return OnOpponentMulliganDone(cardIdList, msg.CardsChangedCount);
            }

            m_opponentTerminated = true;
            TryTerminated();
        }

        private IEnumerator OnMulliganWarnEndEvent(MulliganWarnEndEvent msg)
        {
            // The value is still in milliseconds, only cast to float.
            OnEndWarning.SafeInvoke((float)msg.TimeRemainingMs);
            yield return null;
        }

        /// <summary>
        /// If the opponent finishes first, this returns early because the player's flag is false,
        /// and the later own event raises OnMulliganDone. If the player finishes first,
        /// OnWaitForOpponent fires, then the opponent event completes it.
        /// </summary>
        private void TryTerminated()
        {
            if (!m_terminated)
            {
                return;
            }

            if (m_opponentTerminated)
            {
                OnMulliganDone.SafeInvoke();
            }
            else
            {
                OnWaitForOpponent.SafeInvoke();
            }
        }

        //
        // Send Getter
        //

        public void MulliganChoiceCmd(IEnumerable<CardInstanceId> cards)
        {
            // The card ids are copied into an array, so the sequence is enumerated once, when the
            // command is built.
            var msg = Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganChoiceCmd.CreateBuilder()
                .AddRangeCardIds(cards.Select(c => c.Value).ToArray()).Build();
            m_connection.Send(msg, OmgServerConnection.GAME_SERVICE_ID);
        }
    }
}
