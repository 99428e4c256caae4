/*
 * Sends a resign command to the game service as soon as the frame is constructed, then waits for
 * the server's game-finished event and disposes the frame when it arrives. The finished-event
 * handler is registered before the send, so a reply already has a handler in place.
 */
using Pelnerix.OMG.Network;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Common;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using CustomisationSlotType = com.pelnerix.omg.data.CustomisationSlotType;

namespace Assets.Code.Network
{
    public class MatchForfeitFrame : MessageFrame
    {
        //
        // Constructor
        //

        public MatchForfeitFrame(IConnection connection)
            : base(connection)
        {
            WhenReceiveEnqueue<GameFinishedEvent>(OnGameFinished);

            // The resign goes out through the global OmgMain.Connection, not the connection given
            // to the constructor.
            OmgMain.Connection.Send(ResignCmd.DefaultInstance, OmgServerConnection.GAME_SERVICE_ID);
        }

        private IEnumerator OnGameFinished(GameFinishedEvent evt)
        {
            Dispose();
            yield break;
        }
    }
}
