/*
 * Holds the tutorial progress helpers. Each helper updates the local player profile and then sends
 * the matching request to the player service. Step updates only move forward. Block unlocks are
 * skipped when the block is already done. Reaching TutoDone also tracks an analytics event.
 */
using com.pelnerix.omg.data;
using static Pelnerix.OMG.Games.TutorialPublicProtocol;
using Pelnerix.OMG.Network;

namespace Assets.Code.Game.Main.TutoStates
{
    public class TutoHelper
    {
        /// <summary>
        /// Public static fields, not constants, so other code can change these levels at run time.
        /// </summary>
        public static int UNLOCK_DRAFT_LEVEL = 6;
        public static int UNLOCK_DUNGEON_LEVEL = 6;

        public TutoHelper()
        {
        }

        public static void UpdateTutoState(TutorialStep step)
        {
            // A step at or below the stored one is ignored, so calling this with Tuto2 after Tuto3
            // neither rewinds the profile nor sends a request.
            if (OmgMain.PlayerProfile.TutoStep >= step)
            {
                return;
            }

            // The local profile changes before the request is sent, and the code does not wait for
            // the server's reply.
            OmgMain.PlayerProfile.TutoStep = step;
            OmgMain.Connection.Send(TutorialUpdateRequest.CreateBuilder().SetStep((int)step).Build(), OmgServerConnection.PLAYER_SERVICE_ID, false);
            
            // The analytics event fires only when this call first advances the profile to
            // TutoDone; later calls return early above.
            if (step == TutorialStep.TutoDone)
            {
                com.adjust.sdk.Adjust.trackEvent(new com.adjust.sdk.AdjustEvent("ADJUST_EVENT_TOKEN"));
            }
        }

        public static void UnlockTutoBlock(TutorialBlock block)
        {
            // An already-done block returns early, so duplicate unlocks send nothing to the
            // server.
            if (OmgMain.PlayerProfile.IsTutorialBlockDone(block))
            {
                return;
            }
            OmgMain.PlayerProfile.UnlockTutoBlock(block);
            OmgMain.Connection.Send(TutorialBlockUnlockRequest.CreateBuilder().SetBlock((int)block).Build(), OmgServerConnection.PLAYER_SERVICE_ID, false);
        }
    }
}
