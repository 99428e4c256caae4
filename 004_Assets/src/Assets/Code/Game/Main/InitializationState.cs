/*
 * Initializes the game singleton, then picks the first main state. A pending match reconnection
 * goes straight back to FightState and asks the game service for the match; otherwise the tutorial
 * step selects the main menu or the tutorial menu. If initialization fails, Enter stops without
 * choosing any state.
 */
using System.Collections;
using Pelnerix.Core;

namespace Assets.Code.Game.Main
{
    public class InitializationState : MainStateBehaviour
    {
        public InitializationState() { }

        public override IEnumerator Enter()
        {
            yield return GameSingleton.Instance.Initialize(null);

            if (GameSingleton.IsInitialized == false)
            {
                yield break;
            }
            if (GameSingleton.Instance.MatchReconnection)
            {
                Goto<FightState>();
                // The reconnect command is sent only after the switch to FightState has been
                // requested.
                OmgMain.Connection.Send(Pelnerix.OMG.Games.GamesCreationPublicProtocol.RecoInMatchCmd.DefaultInstance, Pelnerix.OMG.Network.OmgServerConnection.GAME_SERVICE_ID);
            }
            else
            {
                if (GameSingleton.Instance.MatchForfeit)
                {
                    // A pending forfeit is handed to a MatchForfeitFrame built on the connection;
                    // the instance is not kept.
                    new Assets.Code.Network.MatchForfeitFrame(OmgMain.Connection);
                }
                GotoMenuState();
            }
        }

        protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
        {
            yield break;
        }

        /// <summary>
        /// The main menu opens only when the tutorial step is past the match tutorial; earlier
        /// steps go to the tutorial menu.
        /// </summary>
        private void GotoMenuState()
        {
            if (Game.Extensions.TutorialStepExtension.IsAfterMatchTutorial(OmgMain.PlayerProfile.TutoStep))
            {
                Goto<MainMenuState>();
            }
            else
            {
                Goto<TutoMenuState>();
            }
        }
    }
}
