/*
 * Runs the top-level tutorial fight state. It builds a TutoFightStateMachine, reports the chat
 * occupation as in-tutorial, and picks the next state from the fight outcome once the machine
 * terminates. The nested frame turns each GameFinishedEvent message into the onGameFinished event
 * that the machine subscribes to.
 */
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.Games.Common;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using Pelnerix.OMG.Network;
using Assets.Code.Chat;
using UnityEngine;

namespace Assets.Code.Game.Main.TutoStates
{
    public class TutoFightState : FightState
    {
        public TutoFightState()
        {
        }

        public override ChatOccupation ChatOccupation
        {
            get { return ChatOccupation.InTutorial; }
        }

        protected override FightStates.FightStateMachine SetupFightStateMachine()
        {
            // The machine is added as a component on this state's GameObject, and its fight frame
            // is created before the termination handler is hooked.
            TutoFightStateMachine stateMachine = gameObject.AddComponent<TutoFightStateMachine>();
            stateMachine.CreateFightFrame();
            stateMachine.OnTerminated += GotoMenuState;
            return stateMachine;
        }

        protected void GotoMenuState()
        {
            TutoFightStateMachine stateMachine = (TutoFightStateMachine)m_fightStateMachine;
            // EndFight is Win unless a GameFinishedEvent changed it, so a fight that ends with no
            // result message still counts as won.
            if (stateMachine.EndFight == EndFight.Win)
            {
                Goto<TutoMenuState>();
            }
            else
            {
                // Lose, Draw and Cancelled all send the player back to restart the tutorial fight.
                Goto<TutoRestartFightState>();
            }
        }

        public class TutoFightFrame : MessageFrame
        {
            public event System.Action<GameFinishedEvent> onGameFinished;

            public TutoFightFrame(IOmgConnection connection) : base(connection)
            {
                // Each received GameFinishedEvent is queued and handled by Coroutine, which only
                // raises onGameFinished and finishes at once.
                WhenReceiveEnqueue<GameFinishedEvent>(Coroutine);
            }

            private IEnumerator Coroutine(GameFinishedEvent gameFinishedEvent)
            {
                onGameFinished.SafeInvoke(gameFinishedEvent);

                yield break;
            }
        }
    }
}
