/*
 * Sends create-game and cancel-creation commands to the game service and turns each
 * GameCreationStatusEvent into one of three events: success, cancelled, or an error carrying the
 * error id as a Guid. A create request records the deck as last selected and carries the god's
 * selected customisation slots.
 */
using Pelnerix.OMG.Network;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using System;

using System.Collections;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using GameType = Pelnerix.OMG.Games.Common.GameType;
using com.pelnerix.omg.data;

namespace Pelnerix.OMG.Network
{
    public class MatchMakingFrame : MessageFrame
    {
        //
        // Events
        //

        public event Action GameCreationSuccess;
        public event Action GameCreationCancelled;
        public event Action<Guid> GameCreationError;

        //
        // Constructor
        //

        public MatchMakingFrame(IOmgConnection connection)
            : base(connection)
        {
            WhenReceiveEnqueue<GameCreationStatusEvent>(OnGameCreationStatusEvent);
        }

        /// <summary>
        /// Clears all three event subscriber lists after the base disposal.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            GameCreationSuccess = null;
            GameCreationCancelled = null;
            GameCreationError = null;
        }

        //
        // Message handler 
        //

        private IEnumerator OnGameCreationStatusEvent(GameCreationStatusEvent evt)
        {
            // The status is dispatched only after one yielded step, not in the first step of the
            // handler.
            yield return null;

            // A status other than the three listed raises no event.
            switch (evt.Status)
            {
                case GameCreationStatusEvent.Types.CreationStatus.CREATED:
                    GameCreationSuccess.SafeInvoke();
                    break;
                case GameCreationStatusEvent.Types.CreationStatus.CANCELLED:
                    GameCreationCancelled.SafeInvoke();
                    break;
                case GameCreationStatusEvent.Types.CreationStatus.ERROR:
                    Debug.LogError("Error creating game : " + AppErrors.GetMessage(evt.ErrorId.ToGuid()));
                    GameCreationError.SafeInvoke(evt.ErrorId.ToGuid());
                    break;
            }
        }

        //
        // Send Getter
        //

        public void CreateGameCmd(GameType gameType, Deck selectedDeck, int? subType = null)
        {
            Deck deck = selectedDeck;
            // With no deck, only an error is logged: no command is sent and no event is raised.
            if (deck == null)
            {
                Debug.LogError("No selected deck");
                return;
            }
            Guid deckId = deck.Id.Value;
            // The deck is stored as last selected before the command is built and sent.
            PlayerPreferences.SetLastSelectedDeck(deck);

            Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Builder builder = Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.CreateBuilder()
                .SetType(gameType)
                .SetDeckId(deckId.ToUuid());

            // The sub-type is set only when a value is supplied, for example 3 becomes
            // SetSubType(3).
            if (subType != null)
                builder.SetSubType((int)subType);

                // The customisations from the deck's god are added on every request, whether or
                // not a sub-type was given.
                builder.AddRangeCustom(BuildCustoms(selectedDeck.God));
            

            m_connection.Send(builder.Build(), OmgServerConnection.GAME_SERVICE_ID);
        }

        public void CancelGameCreationCmd()
        {
            var msg = Pelnerix.OMG.Games.GamesCreationPublicProtocol.CancelGameCreationCmd.CreateBuilder().Build();
            m_connection.Send(msg, OmgServerConnection.GAME_SERVICE_ID);
        }

        /// <summary>
        /// Lazily yields one message per selected slot, with the slot key cast to its int value and
        /// the custom id as the value. Nothing is built until the sequence is enumerated.
        /// </summary>
        public static IEnumerable<SelectedCustomisationSlot> BuildCustoms(God god)
        {
            foreach (var kp in god.GetAllSelectedSlots())
                yield return SelectedCustomisationSlot.CreateBuilder().SetSlot((int)kp.Key).SetCustomId(kp.Value).Build();
        }
    }
}
