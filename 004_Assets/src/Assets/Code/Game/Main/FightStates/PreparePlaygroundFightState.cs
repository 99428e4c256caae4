/*
 * Prepares the board for the start of a fight. It fills both drawing piles from each fighter's
 * deck count, empties both discard piles, zeroes both sides' action points and desaturates both
 * player panels. Between the PlaygroundStart and PlaygroundDone steps it plays the playground
 * intro and creates the fast chat UI.
 */
using System.Collections;
using Pelnerix.OMG.Network;

namespace Assets.Code.Game.Main.FightStates {

    public class PreparePlaygroundFightState : FightStateBehaviour {
    
        public PreparePlaygroundFightState() {
        }

        public override IEnumerator Enter() {
            Board board = OmgMain.Playground.Board;
            FightStateMachine stateMachine = (FightStateMachine)SubStateMachine;

            board.AllyDrawingPile.Fill(OmgMain.FightInfo.Allied.deckCardCount);
            board.OpponentDrawingPile.Fill(OmgMain.FightInfo.Opponent.deckCardCount);
            board.AllyDiscardPile.Fill(0);
            board.OpponentDiscardPile.Fill(0);

            ResetActionPoint(FightSide.Allied, 0, 0, 0);
            ResetActionPoint(FightSide.Opponent, 0, 0, 0);

            FrontGameUI frontGameUI = OmgMain.FrontGameUI;

            frontGameUI.AlliedInfo.Desaturate = true;
            frontGameUI.OpponentInfo.Desaturate = true;

            stateMachine.FightFrame.SetStep(FightFrame.FightStep.PlaygroundStart);

            yield return OmgMain.Playground.PlayIntroAnimation();

            yield return FightState.CreateFastChatUI(false);

            stateMachine.FightFrame.SetStep(FightFrame.FightStep.PlaygroundDone);
        }

        protected override IEnumerator Terminate(bool transition, FightStateBehaviour nextState) {
            yield break;
        }

        /// <summary>
        /// Sends reserve and max to the front UI and current and reserve to the fighter, then
        /// refreshes the fighter's action point displays; max is not stored on the fighter here.
        /// </summary>
        public static void ResetActionPoint(FightSide side, int current, int max, int reserve) {
            FrontGameUI frontGameUI = OmgMain.FrontGameUI;

            frontGameUI.SetPaReserve(side, reserve, false);
            frontGameUI.SetAvailableActionPoint(side, max);

            Fighter fighter = OmgMain.FightInfo.GetFighter(side);
            fighter.actionPoints = current;
            fighter.actionPointReserve = reserve;
            fighter.UpdateActionPointsUI();
            fighter.RefreshActionPointReserveUI();
        }
    }
}
