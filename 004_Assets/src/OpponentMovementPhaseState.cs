/*
 * Marks the opponent's movement phase by setting FightInfo.TurnState to OpponentMovement on entry
 * and back to None on exit, skipping the reset when FightInfo is null.
 */
using System.Collections;

public class OpponentMovementPhaseState : Assets.Code.Game.Main.FightStates.FightStateBehaviour {

    public OpponentMovementPhaseState() {
    }

    public override IEnumerator Enter() {
        OmgMain.FightInfo.TurnState = Assets.Code.Game.Main.FightInfo.FightTurnState.OpponentMovement;
        yield break;
    }

    protected override IEnumerator Terminate(bool transition, Assets.Code.Game.Main.FightStates.FightStateBehaviour nextState) {
        if (OmgMain.FightInfo != null) {
            OmgMain.FightInfo.TurnState = Assets.Code.Game.Main.FightInfo.FightTurnState.None;
        }
        yield break;
    }
}
