/*
 * Drives a tutorial fight. Initialize picks a step executor from the player's tutorial step, waits
 * for it to initialize, and then opens a frame whose game-finished messages set EndFight. The
 * owning TutoFightState reads EndFight on termination to choose win or retry. The overrides swap
 * in tutorial frames and tutorial states for preparation, mulligan and end of fight, so the shared
 * fight flow runs tutorial behaviour without further changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Pelnerix.OMG.Network;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

namespace Assets.Code.Game.Main.TutoStates
{
    public class TutoFightStateMachine : FightStates.FightStateMachine
    {
        /// <summary>
        /// Created in Initialize and released in Release; null before Initialize and after Release.
        /// </summary>
        private TutoExecutor m_tutoExecutor;
        private TutoFightState.TutoFightFrame m_frame;

        /// <summary>
        /// Starts as Win and changes only when a GameFinishedEvent arrives with a handled result.
        /// </summary>
        private EndFight m_endFight = EndFight.Win;
        public EndFight EndFight
        {
            get { return m_endFight; }
        }

        public TutoFightStateMachine()
        {
        }

        /// <summary>
        /// Must run before the fight relies on tutorial behaviour, because the executor and the
        /// result frame exist only after it.
        /// </summary>
        public IEnumerator Initialize()
        {
            switch (OmgMain.PlayerProfile.TutoStep)
            {
                case com.pelnerix.omg.data.TutorialStep.Tuto1:
                    {
                        m_tutoExecutor = new Tuto1Executor();
                        break;
                    }
                case com.pelnerix.omg.data.TutorialStep.Tuto2:
                    {
                        m_tutoExecutor = new Tuto2Executor();
                        break;
                    }
                // Both Tuto2 and Tuto2Reward run Tuto2Executor, and both
                // Tuto3 and Tuto3Reward run Tuto3Executor.
                case com.pelnerix.omg.data.TutorialStep.Tuto2Reward:
                    {
                        m_tutoExecutor = new Tuto2Executor();
                        break;
                    }
                case com.pelnerix.omg.data.TutorialStep.Tuto3:
                    {
                        m_tutoExecutor = new Tuto3Executor();
                        break;
                    }
                case com.pelnerix.omg.data.TutorialStep.Tuto3Reward:
                    {
                        m_tutoExecutor = new Tuto3Executor();
                        break;
                    }
                // Any step outside Tuto1 to Tuto3Reward, including a finished tutorial, throws, so
                // this machine is only valid while a tutorial fight step is active.
                default:
                    {
                        throw new NotImplementedException("Unhandled TutorialStep: " + OmgMain.PlayerProfile.TutoStep);
                    }
            }

            // The result frame is created only after the executor finishes initializing, so a
            // GameFinishedEvent is not listened for before that.
            yield return m_tutoExecutor.Initialize();

            m_frame = new TutoFightState.TutoFightFrame(OmgMain.Connection);
            m_frame.onGameFinished += OnGameFinished;
        }

        /// <summary>
        /// Null checks let Release be called more than once, or before Initialize, without failing.
        /// </summary>
        public void Release()
        {
            if (m_tutoExecutor != null)
            {
                m_tutoExecutor.Dispose();
                m_tutoExecutor = null;
            }
            if (m_frame != null)
            {
                m_frame.Dispose();
                m_frame = null;
            }
        }

        private void OnGameFinished(GameFinishedEvent msg)
        {
            // A player wins only when the message names a winner and that index equals the allied
            // fighter's index; a WIN result with no winner player becomes Lose.
            bool isWinner = msg.HasWinnerPlayer && msg.WinnerPlayer == OmgMain.FightInfo.Allied.Index;
            // A result outside WIN, DRAW and CANCELLED leaves m_endFight unchanged, so it stays at
            // its previous value, initially Win.
            switch (msg.Result)
            {
                case GameFinishedEvent.Types.Result.WIN:
                    {
                        m_endFight = isWinner ? EndFight.Win : EndFight.Lose;
                        break;
                    }
                case GameFinishedEvent.Types.Result.DRAW:
                    {
                        m_endFight = EndFight.Draw;
                        break;
                    }
                case GameFinishedEvent.Types.Result.CANCELLED:
                    {
                        m_endFight = EndFight.Cancelled;
                        break;
                    }
            }
        }

        public override FightFrame CreateFightFrame()
        {
            TutoFightFrame frame = new TutoFightFrame(OmgMain.Connection, this);
            // Kept in m_fightFrame so the base machine works through the tutorial frame.
            m_fightFrame = frame;
            return frame;
        }

        public override MyTurnFrame CreateMyTurnFrame()
        {
            return new TutoMyTurnFrame(OmgMain.Connection);
        }

        public override OpponentTurnFrame CreateOpponentTurnFrame()
        {
            return new TutoOpponentTurnFrame(OmgMain.Connection);
        }

        public override FightStates.PrepareFightState GotoPrepareFightState()
        {
            // If the tutorial preparation state is already current, it is returned as it is, so a
            // repeated call does not enter it a second time.
            if (CurrentState is FightStates.TutoPrepareFightState)
            {
                return (FightStates.TutoPrepareFightState)CurrentState;
            }
            return Goto<FightStates.TutoPrepareFightState>();
        }

        /// <summary>
        /// Every mulligan goes through TutoMulliganState, which falls back to the standard mulligan
        /// outside the early tutorial steps.
        /// </summary>
        public override FightStates.MulliganState GotoMulligan(List<ICardInstance> cards)
        {
            return GotoMulligan<TutoMulliganState>(cards);
        }

        public override FightStates.EndFightState GotoEndOfFightState()
        {
            if (CurrentState is FightStates.TutoEndFightState)
            {
                return (FightStates.TutoEndFightState)CurrentState;
            }
            return Goto<FightStates.TutoEndFightState>();
        }

        /// <summary>
        /// Ends the fight through the tutorial end state rather than the standard one.
        /// </summary>
        public override IEnumerator GotoEndAndTerminate(bool transition)
        {
            return GotoEndAndTerminate<FightStates.TutoEndFightState>(transition);
        }
    }
}
