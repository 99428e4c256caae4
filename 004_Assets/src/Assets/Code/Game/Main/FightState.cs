/*
 * Runs one match inside the main state machine. Enter resets blur, hides the currency counter,
 * turns chat on and waits on a PrepareGameFrame for the game to be created. OnGameCreated stores
 * the fight info and fresh per-match objects on OmgMain, then builds a fight state machine. When
 * that machine terminates, the game type decides the next main state. Terminate ends everything
 * behind a top-level loading screen, and the disconnection members read the fight machine's
 * current state to choose between resuming the match and starting over.
 */
using Pelnerix.Core;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Network;
using System.Collections;

namespace Assets.Code.Game.Main
{
    using Assets.Code.Chat;

    public class FightState : MainStateBehaviour, StateDisconnectionHandlable
    {
        /// <summary>
        /// Null until the game is created and again after Terminate ends it.
        /// GetReconnectionStrategy checks it for null, but IsCurrentStateAfterMulligan and
        /// OnSessionSuccessfullyCreated use it directly, so they require a match to be under way.
        /// </summary>
        protected FightStates.FightStateMachine m_fightStateMachine;
        /// <summary>
        /// Set in Enter and kept so the GameCreated handler can unsubscribe and Terminate can
        /// dispose it; Terminate disposes it only when it is set.
        /// </summary>
        private PrepareGameFrame m_prepareGameFrame;

        /// <summary>
        /// IsSpectator is read on each access, so spectators and players get different chat
        /// occupations.
        /// </summary>
        public override ChatOccupation ChatOccupation
        {
            get
            {
                return this.IsSpectator ? ChatOccupation.InSpectator : ChatOccupation.InGame;
            }
        }

        public FightState() { }

        /// <summary>
        /// Besides chat, this flag decides where ReturnToPreviousFightState leads for dungeon-room
        /// and friendly games.
        /// </summary>
        public bool IsSpectator { get; set; }

        public override IEnumerator Enter()
        {
            // On réinitialise le paramètre de blur.
            GameSingleton.Instance.ResetBlur();

            UICreator uiCreator = UICreator.Instance;
            if (uiCreator.TopUI)
            {
                uiCreator.TopUI.CurrencyCount.Hide = true;
            }

            uiCreator.SetChatActive(true);

            // Game creation arrives later through GameCreated, so Enter finishes at once instead
            // of waiting for it.
            this.m_prepareGameFrame = new PrepareGameFrame(OmgMain.Connection);
            this.m_prepareGameFrame.GameCreated += OnGameCreated;

            yield break;
        }

        /// <summary>
        /// Unsubscribes first so a second creation event cannot build a second fight machine, then
        /// replaces every per-match object on OmgMain before the fight machine is started.
        /// </summary>
        private void OnGameCreated(FightInfo fightInfo)
        {
            m_prepareGameFrame.GameCreated -= OnGameCreated;
            OmgMain.FightInfo = fightInfo;
            OmgMain.MatchSummary = new MatchSummary { UsedGod = fightInfo.Allied.God };
            OmgMain.BoardSynchronizedState = new BoardSynchronizedState();
            OmgMain.DynamicCardValuesDictionary = new Game.Cards.DynamicCardValuesDictionary();

            // Only opponents not flagged OpponentIsIA are added to chat; the hidden-AI flag is
            // passed along with the nickname.
            if (!fightInfo.OpponentIsIA && OmgMain.Chat != null)
            {
                OmgMain.Chat.AddOpponent(fightInfo.Opponent.Nickname, fightInfo.OpponentIsHiddenIA);
            }

            m_fightStateMachine = SetupFightStateMachine();
            m_fightStateMachine.GotoPrepareFightState();
        }

        /// <summary>
        /// The machine is a component on this state's GameObject, and OnTerminated is wired before
        /// it is returned so that the end of the fight goes through ReturnToPreviousFightState.
        /// </summary>
        protected virtual FightStates.FightStateMachine SetupFightStateMachine()
        {
            FightStates.FightStateMachine fightStateMachine = gameObject.AddComponent<FightStates.FightStateMachine>();
            fightStateMachine.CreateFightFrame();
            fightStateMachine.OnTerminated += ReturnToPreviousFightState;
            return fightStateMachine;
        }

        /// <summary>
        /// Draft games return to DraftState, dungeon rooms to the dungeon (spectators to the main
        /// menu), friendly games to the main menu with a rematch offer for players, and every other
        /// game type to matchmaking.
        /// </summary>
        private void ReturnToPreviousFightState()
        {
            FightInfo fightInfo = OmgMain.FightInfo;
            switch (fightInfo.FightConfig.GameType)
            {
                case Pelnerix.OMG.Games.Common.GameType.DRAFT:
                    Goto<DraftState>();
                    break;
                case Pelnerix.OMG.Games.Common.GameType.DUNGEON_ROOM:
                    if (IsSpectator)
                    {
                        Goto<MainMenuState>();
                    }
                    else
                    {
                        // A player leaving a dungeon room has the bought room reset to 0 and the
                        // match summary handed to the dungeon model before DungeonState is
                        // entered.
                        OmgMain.PlayerProfile.DungeonStateModel.BoughtRoom = (com.pelnerix.omg.data.DungeonRoomId)0;
                        OmgMain.PlayerProfile.DungeonStateModel.LastMatchSummary = OmgMain.MatchSummary;
                        Goto<DungeonState>();
                    }
                    break;
                case Pelnerix.OMG.Games.Common.GameType.FRIENDLY:
                    MainMenuState mainMenuState = Goto<MainMenuState>();
                    if (!IsSpectator)
                    {
                        mainMenuState.RematchProposalWith = fightInfo.Opponent.Nickname;
                    }
                    break;
                default:
                    Goto<MatchMakingState>();
                    break;
            }
        }

        /// <summary>
        /// The prepare frame is disposed, pending game-event logic is cancelled and the
        /// synchronized board dropped first. The loading UI then opens at the top canvas level, and
        /// the fight machine ends behind it. The game menu is made interactable again only after
        /// that UI has closed and been unloaded.
        /// </summary>
        protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
        {
            if (m_prepareGameFrame != null)
            {
                Dispose(ref m_prepareGameFrame);
            }

            yield return Game.Events.GameEventLogicExecutor.Cancel();
            OmgMain.BoardSynchronizedState = null;

            UICreator uiCreator = UICreator.Instance;
            yield return uiCreator.CreateUIAsync<AnimatedMenu>(ResourcesLoader.UIMenu.EndFightLoadingUI, UICreator.CanvasLevel.Top); // UI de loading la plus HAUT. Ne doit pas se fermer avant débuts des chargements d'où l'appel dans Terminate()
            AnimatedMenu ui = uiCreator.GetUI<AnimatedMenu>(ResourcesLoader.UIMenu.EndFightLoadingUI);
            uiCreator.TopUI.GameMenuInteractable = false;
            yield return ui.OpenCoroutine();
            if (null != m_fightStateMachine)
            {
                yield return m_fightStateMachine.GotoEndAndTerminate(transition);
                m_fightStateMachine = null;
            }

            yield return ui.CloseCoroutine();
            uiCreator.UnloadUI(ResourcesLoader.UIMenu.EndFightLoadingUI);
            uiCreator.TopUI.GameMenuInteractable = true;
        }

        /// <summary>
        /// Soft reconnection is offered only while the fight machine is in a movement phase or a
        /// turn of either side. With no machine, no current state, or any other state, the player
        /// goes back to login.
        /// </summary>
        public DisconnectionStrategy GetReconnectionStrategy()
        {
            if (m_fightStateMachine != null && m_fightStateMachine.CurrentState != null)
            {
                if (m_fightStateMachine.CurrentState is OpponentMovementPhaseState || m_fightStateMachine.CurrentState is FightStates.MyMovementPhaseState || m_fightStateMachine.CurrentState is FightStates.OpponentTurnFightState || m_fightStateMachine.CurrentState is FightStates.MyTurnFightState)
                {
                    return DisconnectionStrategy.SoftReconnection;
                }
            }
            return DisconnectionStrategy.ReturnToLogin;
        }

        /// <summary>
        /// Uses the same four states as GetReconnectionStrategy but without its null checks.
        /// </summary>
        public bool IsCurrentStateAfterMulligan()
        {
            if (m_fightStateMachine.CurrentState is OpponentMovementPhaseState || m_fightStateMachine.CurrentState is FightStates.MyMovementPhaseState || m_fightStateMachine.CurrentState is FightStates.OpponentTurnFightState || m_fightStateMachine.CurrentState is FightStates.MyTurnFightState)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The match resumes softly only when the server reports a reconnection tagged Match or
        /// MatchSoft; the command carries the id of the last game event the fight frame holds. Any
        /// other result sends the game back to InitializationState.
        /// </summary>
        public void OnSessionSuccessfullyCreated(Pelnerix.Spin.ProxyProtocol.SessionCreationResult message)
        {
            if (message.HasReconnection && message.Reconnection && (message.ReconnectionTagsList.Contains("Match") || message.ReconnectionTagsList.Contains("MatchSoft")))
            {
                var recoInMatchCommand = Pelnerix.OMG.Games.GamesCreationPublicProtocol.RecoInMatchSoftCmd.CreateBuilder().SetLastEventRecieved(m_fightStateMachine.FightFrame.LastGameEventId).Build();
                OmgMain.Connection.Send(recoInMatchCommand, OmgServerConnection.GAME_SERVICE_ID, true);
            }
            else
            {
                Goto<InitializationState>();
            }
        }

        /// <summary>
        /// Static, so it can be started from outside a FightState instance. It does nothing without
        /// fight info or for spectators; otherwise it parents the loaded UI under the front game
        /// UI's fast chat anchor and resets its transform.
        /// </summary>
        public static IEnumerator CreateFastChatUI(bool activated)
        {
            FightInfo fightInfo = OmgMain.FightInfo;

            if (fightInfo != null && !fightInfo.IsSpectator)
            {
                UICreator uicreator = UICreator.Instance;
                yield return uicreator.CreateUIAsync<FastChatUI>(ResourcesLoader.UIMenu.FastChatUI, UICreator.CanvasLevel.Standard, activated);
                FastChatUI ui = uicreator.GetUI<FastChatUI>(ResourcesLoader.UIMenu.FastChatUI);
                ui.transform.SetParent(OmgMain.FrontGameUI.FastChatParent);
                ui.transform.Reset();
            }
        }
    }
}
