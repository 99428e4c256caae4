/*
 * Represents the opponent's turn as a fight sub-state. Enter creates an OpponentTurnFrame on the
 * server connection and sets TurnState to OpponentTurn, first logging and disposing any frame left
 * over from an earlier entry. Terminate disposes the frame and resets TurnState to None if
 * FightInfo still exists.
 */
using Pelnerix.OMG.Audio;

namespace Assets.Code.Game.Main.FightStates
{
using System.Collections;
using UnityEngine;
using Pelnerix.OMG.Network;


public class OpponentTurnFightState : FightStateBehaviour {

    private OpponentTurnFrame m_frame;

    public OpponentTurnFightState() {
    }

    public override IEnumerator Enter() {
        if (m_frame != null) {
            Debug.LogError("Enter in OpponentTurnFightState when already in OpponentTurnFightState WTF!!");
            m_frame.Dispose();
        }
        m_frame = new OpponentTurnFrame(OmgMain.Connection);
        OmgMain.FightInfo.TurnState = FightInfo.FightTurnState.OpponentTurn;
        yield break;
    }

    protected override IEnumerator Terminate(bool transition, FightStateBehaviour nextState) {
        Dispose(ref m_frame);

        if (OmgMain.FightInfo != null) {
            OmgMain.FightInfo.TurnState = FightInfo.FightTurnState.None;
        }
        yield break;
    }
}
}
