/*
 * Drives a fight through its states: playground preparation or loading a running game, then
 * mulligan, preparation, start, alternating turn and movement phases, and finally the end state.
 * Most Goto methods return the current state when it already has the requested type and switch
 * only otherwise, so repeated calls do not restart a state. The machine also owns the FightFrame
 * built by CreateFightFrame and disposes it on Stop or when the component is destroyed. Turn and
 * movement transitions map a player index to a side through OmgMain.FightInfo, so FightInfo must
 * be set before they run.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Network;
using Assets.Code.Core.FSM;
using JetBrains.Annotations;
using UnityEngine;

namespace Assets.Code.Game.Main.FightStates
{
    public class FightStateMachine : SubStateMachine<FightStateBehaviour>
    {

        /// <summary>
        /// Set by CreateFightFrame, then disposed and cleared by DestroyFrame.
        /// </summary>
        protected FightFrame m_fightFrame;

        // acts as a delegate
        public Action OnTerminated;
        
        /// <summary>
        /// Read and written only through IsInAReadyState.
        /// </summary>
        protected bool m_ready = false;

        public FightFrame FightFrame { get { return this.m_fightFrame; } }
        
        /// <summary>
        /// Disposes the frame here as well, so it is released even if Stop never ran.
        /// </summary>
        [UsedImplicitly]
        protected override void OnDestroy()
        {
            base.OnDestroy();
            this.DestroyFrame();
        }

        /// <summary>
        /// Order matters: the frame is marked Terminated and the end state is requested before
        /// OnTerminated listeners run, and the frame is disposed last. m_fightFrame is used without
        /// a null check, so a frame must exist here.
        /// </summary>
        public void Stop()
        {
            m_fightFrame.SetStep(FightFrame.FightStep.Terminated);
            this.GotoEndOfFightState();
            OnTerminated.SafeInvoke();
            this.DestroyFrame();
        }

        /// <summary>
        /// Stores the new frame as the one this machine owns and later disposes.
        /// </summary>
        public virtual FightFrame CreateFightFrame()
        {
            FightFrame fightFrame = new FightFrame(OmgMain.Connection, this);
            m_fightFrame = fightFrame;
            return fightFrame;
        }

        /// <summary>
        /// Turn frames are returned but not stored, so the caller owns them.
        /// </summary>
        public virtual MyTurnFrame CreateMyTurnFrame()
        {
            return new MyTurnFrame(OmgMain.Connection);
        }
        
        public virtual OpponentTurnFrame CreateOpponentTurnFrame()
        {
            return new OpponentTurnFrame(OmgMain.Connection);
        }
        
        /// <summary>
        /// The null check makes repeated calls harmless, for example Stop followed by OnDestroy.
        /// </summary>
        protected void DestroyFrame()
        {
            if (this.m_fightFrame != null)
            {
                this.m_fightFrame.Dispose();
                this.m_fightFrame = null;
            }
        }

        /// <summary>
        /// When the current state already has the requested type, it is returned as is and is not
        /// entered again.
        /// </summary>
        public virtual PreparePlaygroundFightState GotoPlayground()
        {
            var currentState = CurrentState;
            return currentState is PreparePlaygroundFightState ? (PreparePlaygroundFightState) currentState : this.Goto<PreparePlaygroundFightState>();
        }

        public virtual PrepareToLoadRunningGameFightState GotoRunningGame()
        {
            var currentState = CurrentState;
            return currentState is PrepareToLoadRunningGameFightState ? (PrepareToLoadRunningGameFightState)currentState : this.Goto<PrepareToLoadRunningGameFightState>();
        }

        public virtual MulliganState GotoMulligan(System.Collections.Generic.List<ICardInstance> cards)
        {
            return this.GotoMulligan<MulliganState>(cards);
        }
        
        /// <summary>
        /// Generic, so subclasses can route to their own mulligan state type. An existing state of
        /// that type receives new cards only when cards is not null. A newly entered state is
        /// always initialised, even with null cards.
        /// </summary>
        protected AMulliganState GotoMulligan<AMulliganState>(System.Collections.Generic.List<ICardInstance> cards) where AMulliganState : MulliganState
        {
            var currentState = CurrentState;
            if (currentState is AMulliganState)
            {
                if (cards != null) ((AMulliganState) currentState).setCards(cards);
                return (AMulliganState) currentState;
            }

            AMulliganState state = this.Goto<AMulliganState>();
            state.Init(cards);
            return state;
        }

        public virtual PrepareFightState GotoPrepareFightState()
        {
            var currentState = CurrentState;
            return currentState is PrepareFightState ? (PrepareFightState) currentState : this.Goto<PrepareFightState>();
        }

        public virtual StartFightState GotoStartFight()
        {
            var currentState = CurrentState;
            return currentState is StartFightState ? (StartFightState) currentState : this.Goto<StartFightState>();
        }

        /// <summary>
        /// Returns null without switching when the component is disabled. Unlike most other Goto
        /// methods, this one calls Goto even when a turn state of that side is already current.
        /// GetSide throws for an index that belongs to neither fighter.
        /// </summary>
        public virtual FightStateBehaviour GotoNextTurn(int playerIdx)
        {
            if (!this.enabled) return null;
            return OmgMain.FightInfo.GetSide(playerIdx) == FightSide.Allied
                ? (FightStateBehaviour) this.Goto<MyTurnFightState>()
                : this.Goto<OpponentTurnFightState>();
        }

        public virtual FightStateBehaviour GotoNextMovement(int playerIndex)
        {
            if (!this.enabled) return null;
            return OmgMain.FightInfo.GetSide(playerIndex) == FightSide.Allied
                ? (FightStateBehaviour) this.Goto<MyMovementPhaseState>()
                : this.Goto<OpponentMovementPhaseState>();
        }

        public virtual EndFightState GotoEndOfFightState()
        {
            var currentState = CurrentState;
            return currentState is EndFightState ? (EndFightState)currentState : this.Goto<EndFightState>();
        }
        
        /// <summary>
        /// A coroutine, so the caller must run it for the end state to be reached and Terminate to
        /// happen.
        /// </summary>
        public virtual IEnumerator GotoEndAndTerminate(bool transition)
        {
            return GotoEndAndTerminate<EndFightState>(transition);
        }

        /// <summary>
        /// If the current state is not an EndState, it requests the end state through the virtual
        /// GotoEndOfFightState. It then waits one frame at a time until the current state is one,
        /// and finally yields Terminate.
        /// </summary>
        protected IEnumerator GotoEndAndTerminate<EndState>(bool transition) where EndState : EndFightState
        {
            var state = CurrentState;
            if (!(state is EndState))
            {
                this.GotoEndOfFightState();
                while (!(CurrentState is EndState))
                    yield return null;
            }
         
            yield return Terminate();
        }

        public bool IsInAReadyState
        {
            get { return m_ready; }
            set { m_ready = value; }
        }
    }
}
