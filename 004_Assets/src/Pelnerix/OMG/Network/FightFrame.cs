/*
 * Drives the client side of one fight from server messages: the constructor binds each fight,
 * turn, end-of-game and reward message type to a coroutine handler that moves the shared
 * FightStateMachine forward. A FightStep value orders the phases. Every handler reads it and
 * outside code can set it through SetStep. Handlers compare it with < and <=, so the enum's
 * declaration order matters, and Terminated, being last, makes late messages drop out. Game event
 * and turn handlers wait for IsInAReadyState, which the Dofus placement handler turns on. Once the
 * game-finished handler builds OmgMain.EndFight, reward and statistic messages report their
 * handler types to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Assets.Code.Core;
using Assets.Code.Game.Events;
using Assets.Code.Game.Main;
using Assets.Code.Game.Main.FightStates;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using static Pelnerix.OMG.Games.GamesSpectatorPublicProtocol;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using com.pelnerix.omg.data;
using static Pelnerix.OMG.OmgPublicProtocol;
using UnityEngine;

using static Pelnerix.OMG.Games.Events;
using static Pelnerix.OMG.Games.TutorialPublicProtocol;

namespace Pelnerix.OMG.Network
{
    public class FightFrame : MessageFrame
    {
        /// <summary>
        /// Phases in the order they occur; comparisons such as _step &lt; LoadingDone rely on this
        /// order, so a new value must sit at its phase's position and Terminated must stay last.
        /// </summary>
        public enum FightStep
        {
            LoadingStart,
            LoadingDone,
            PlaygroundStart,
            PlaygroundDone,
            MulliganStart,
            MulliganDone,
            DofusStart,
            DofusDone,
            Terminated
        }

        /// <summary>
        /// Starts at LoadingStart and changes only through SetStep; LoadingDone and PlaygroundDone
        /// are never set in this class, so the mulligan waits depend on outside callers of SetStep.
        /// </summary>
        private FightStep _step;

        /// <summary>
        /// Root id of the last game event that carried one, exposed through LastGameEventId; stays
        /// -1 until a batch containing such an event has been handled.
        /// </summary>
        private int _lastGameEventId = -1;

        private FightStateMachine _fightStateMachine;
        /// <summary>
        /// Kept so StopWaitForPlaygroundCoroutine and Dispose can stop the pending mulligan wait;
        /// cleared when that coroutine finishes normally.
        /// </summary>
        private Coroutine _waitForPlaygroundCoroutine;

        public FightFrame(IOmgConnection connection, FightStateMachine fightStateMachine) : base(connection)
        {
            _fightStateMachine = fightStateMachine;
            WhenReceiveEnqueue<MulliganStartEvent>(OnMulliganStartEvent);
            WhenReceiveEnqueue<DofusPlacementEvent>(OnDofusPlacementEvent);
            WhenReceiveEnqueue<StartOfTurnEvent>(OnStartOfTurnEvent);
            WhenReceiveEnqueue<EndOfTurnEvent>(OnEndOfTurnEvent);
            WhenReceiveEnqueue<GameEventsEvent>(OnGameEventsEvent);
            WhenReceiveEnqueue<GameFinishedEvent>(OnGameFinishedEvent);
            WhenReceiveEnqueue<DungeonRewardsEvent>(OnDungeonRewardsEvent);

            // These result messages come after the end of the game, and their handlers update the
            // waiter stored in OmgMain.EndFight.
            WhenReceiveEnqueue<PlayerSeasonalRankUpdateEvent>(OnPlayerSeasonalRankUpdateEvent);
            WhenReceiveEnqueue<PlayerGodStatisticsUpdateEvent>(OnPlayerGodStatisticsUpdateEvent);
            WhenReceiveEnqueue<WinningStreakUpdateEvent>(OnWinningStreakUpdateEvent);
            WhenReceiveEnqueue<WinningUpdateEvent>(OnWinningUpdateEvent);
            WhenReceiveEnqueue<TutorialStateEvent>(OnTutorialStateEvent);
            WhenReceiveEnqueue<Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent>(OnUpdatePlayerQuestEvent);

            _step = FightStep.LoadingStart;

            // Card evolution arrives through a player profile event rather than a message; Dispose
            // removes this subscription, as it does the menu ones below.
            OmgMain.PlayerProfile.OnEvolutiveCardCollectionUpdate += OnEvolutiveCardsUpdate;

            GameMenuUI gameMenu = UICreator.Instance.TopUI.GameMenu;
            gameMenu.OnStopWatching += StopWatching;
            // Giving up and quitting both resign; OnGameFinishedEvent and Dispose unsubscribe all
            // three menu handlers.
            gameMenu.OnGiveUp += Resign;
            gameMenu.OnQuit += Resign;
        }

        public FightStep GetStep()
        {
            return _step;
        }

        public void SetStep(FightStep step)
        {
            _step = step;
        }

        private void Resign()
        {
            // Marking the fight terminated before sending makes any mulligan, placement, turn or
            // game event message still in flight stop at its Terminated check.
            SetStep(FightStep.Terminated);
            GameEventLogicExecutor.Invalidate();
            ResignCmd message = ResignCmd.CreateBuilder().Build();
            m_connection.Send(message, OmgServerConnection.GAME_SERVICE_ID, false);
        }

        private void StopWatching()
        {
            // Unlike Resign, this leaves _step unchanged, and the client goes to the main menu
            // right after sending the command.
            GameEventLogicExecutor.Invalidate();
            StopWatchingCmd message = StopWatchingCmd.CreateBuilder().Build();
            m_connection.Send(message, OmgServerConnection.GAME_SERVICE_ID, false);
            MainStateMachine.Instance.Goto<MainMenuState>();
        }

        public int LastGameEventId
        {
            get { return _lastGameEventId; }
        }

        private IEnumerator OnMulliganStartEvent(MulliganStartEvent msg)
        {
            // If a "mulligan start" arrives after the game was is terminated, don't launch it.
            if (_step == FightStep.Terminated)
            {
                // Removes the stashed follow-up mulligan messages so they are not played for a
                // game that has already ended.
                CancelMulligan();
                yield break;
            }

            // Polls until loading is reported done; since Terminated sorts after LoadingDone, a
            // termination during the wait also ends the loop.
            while (_step < FightStep.LoadingDone)
            {
                yield return null;
            }

            //If we receive a reco message, the mulligan is included in this message, and we don't want to ask for cards.
            if (OmgMain.FightInfo.RecoMessage == null)
            {
                _fightStateMachine.GotoPlayground();
            }
            // The cards go to a second coroutine because GotoMulligan may only run once the step
            // has passed PlaygroundStart.
            _waitForPlaygroundCoroutine = StartCoroutine(LaunchMulliganWhenPlaygroundIsReady(msg.CardInfosList));
        }

        private void CancelMulligan()
        {
            OmgServerConnection connection = m_connection as OmgServerConnection;

            connection.RemoveStashedMessage(m => m is MulliganDoneByOpponentEvent || m is MulliganDoneEvent ||
                                                 m is MulliganWarnEndEvent);
        }

        private IEnumerator LaunchMulliganWhenPlaygroundIsReady(IList<CardInfo> cardInfoList)
        {
            // Loops while the step is at or before PlaygroundStart; PlaygroundDone or any later
            // step, Terminated included, ends the wait, hence the check below.
            while (_step <= FightStep.PlaygroundStart)
            {
                yield return null;
            }

            // Only launch the mulligan if game was not terminated since
            // the start of the route.
            if (_step == FightStep.Terminated)
            {
                StopWaitForPlaygroundCoroutine();
                CancelMulligan();
                yield break;
            }

            Fighter fighterSelf = OmgMain.FightInfo.Allied;

            foreach (CardInfo cardInfo in cardInfoList) {
                fighterSelf.AddCardInstanceIdToHand(cardInfo.CardInstanceId);
            }

            // The offered cards leave the deck count: with 30 cards left and 4 offered,
            // deckCardCount becomes 26.
            fighterSelf.deckCardCount -= cardInfoList.Count;

            DeckInstance deck = fighterSelf.Deck;
            // ToList runs the lazy ConvertCards once, so the deck and GotoMulligan receive the
            // same instances.
            List<ICardInstance> cards = ConvertCards(cardInfoList).ToList();
            cards.ForEach(deck.AddCard);

            _fightStateMachine.GotoMulligan(cards);
            _waitForPlaygroundCoroutine = null;
        }

        /// <summary>
        /// Maps each card info lazily; an id with no known trading card becomes an
        /// UnknownCardInstance that keeps the instance id, and an error is logged only when that id
        /// differs from default(TradingCardId).
        /// </summary>
        public static IEnumerable<ICardInstance> ConvertCards(IList<CardInfo> cardsInfo)
        {
            return cardsInfo.Select((CardInfo c) => {
                var id = (TradingCardId)c.TradingCardId;
                var trading = GameSingleton.Instance.GetTradingCard(id);
                if (trading == null)
                {
                    if (id != default(TradingCardId))
                    {
                        Debug.LogError("carte inconnue " + id);
                    }
                    return (ICardInstance)new UnknownCardInstance((CardInstanceId) c.CardInstanceId);
                }
                return new CardInstance((CardInstanceId)c.CardInstanceId, trading);
            });
        }

        private IEnumerator OnDofusPlacementEvent(DofusPlacementEvent msg)
        {
            // If a "dofus start" arrives after the game is terminated, don't launch it.
            if (_step == FightStep.Terminated)
            {
                yield break;
            }

            // If we received a reco message, the mulligan state was never launched so we fake the steps
            // in order to enter in the dofus placement state.
            if ((_step <= FightStep.MulliganStart) && (OmgMain.FightInfo.RecoMessage != null))
            {
                SetStep(FightStep.MulliganStart);
                SetStep(FightStep.MulliganDone);
            }

            SetStep(FightStep.DofusStart);

            // The fight does not start until the Dofus positions have been initialized from this
            // message.
            yield return PrepareDofusState.InitializeDofusPosition(msg);
            _fightStateMachine.GotoStartFight();
            // Setting IsInAReadyState releases the game event, start of turn and end of turn
            // handlers that wait on it.
            _fightStateMachine.IsInAReadyState = true;

            SetStep(FightStep.DofusDone);
        }

        private IEnumerator OnGameEventsEvent(GameEventsEvent msg)
        {
            // If a game event arrives after the game is terminated, don't process it.
            if(_step == FightStep.Terminated)
            {
                yield break;
            }

            while (!_fightStateMachine.IsInAReadyState)
            {
                yield return null;
            }

            List<GameEvent> gevs = msg.EventsList.Select(e => GameEventFactory.ToGameEvent(e)).ToList();

            // The value recorded is the root id of the last event in the batch that has one; a
            // batch without one keeps the previous value.
            WithRootId lastWithRootId = gevs
                .Where(ge => ge is WithRootId)
                .Cast<WithRootId>()
                .LastOrDefault();
            if (lastWithRootId != null)
                _lastGameEventId = lastWithRootId.RootId;
            
            // The whole batch goes through ExecuteImmediate before the coroutine version starts on
            // the same list.
            GameEventLogicExecutor.ExecuteImmediate(gevs);
            StartCoroutine(GameEventLogicExecutor.Execute(gevs));
        }

        protected virtual IEnumerator OnStartOfTurnEvent(StartOfTurnEvent msg)
        {
            // If a "start of turn event" arrives after the game is beeing terminated, don't process it.
            if (_step == FightStep.Terminated)
            {
                yield break;
            }

            while (!_fightStateMachine.IsInAReadyState)
            {
                yield return null;
            }

            StartOfTurnData turnInfo = StartOfTurnData.From(msg);
            Fighter fighter = OmgMain.FightInfo.GetFighter(turnInfo.PlayerIndex);
            // A missing fighter is only logged; the turn still advances below.
            if (fighter != null)
            {
                fighter.actionPoints = turnInfo.ActionPoints;
                fighter.UpdateActionPointsUI();
            }
            else
            {
                Debug.LogErrorFormat("StartOfTurnEvent: Could not find fighter with PlayerIndex #{0}", msg.PlayerIndex);
            }

            _fightStateMachine.GotoNextTurn(turnInfo.PlayerIndex);
        }

        private IEnumerator OnEndOfTurnEvent(EndOfTurnEvent msg)
        {

            // If a "end of turn event" arrives after the game is beeing terminated, don't process it.
            if (_step == FightStep.Terminated)
            {
                yield break;
            }

            while (!_fightStateMachine.IsInAReadyState)
            {
                yield return null;
            }

            FightSide side = OmgMain.FightInfo.GetSide(msg.PlayerIndex);
            // The turn end is shown for the side of the player whose turn ended before the state
            // machine moves on.
            OmgMain.FrontGameUI.SetTurnEnd(side);


            _fightStateMachine.GotoNextMovement(msg.PlayerIndex);

            MemoryManager.Trigger();
        }

        private IEnumerator OnGameFinishedEvent(GameFinishedEvent msg)
        {
            // Set at once, so turn and event messages that arrive later are dropped; the menu
            // actions are then detached so they can no longer send a resign.
            SetStep(FightStep.Terminated);

            var gameMenu = UICreator.Instance.TopUI.GameMenu;
            gameMenu.OnGiveUp -= Resign;
            gameMenu.OnStopWatching -= StopWatching;
            gameMenu.OnQuit -= Resign;

            // Waits for the game event executor to finish its current run before switching to the
            // end-of-fight state.
            while (GameEventLogicExecutor.executing)
            {
                yield return null;
            }

            _fightStateMachine.GotoEndOfFightState();

            EndFight endState = GetEndStateFrom(msg);
            // The result handlers below update this waiter, so they expect this method to have run
            // first.
            OmgMain.EndFight = CreateEndResultWaiter(msg.ResultHandlersList);
            // The state machine's Stop is handed to the waiter as a callback along with the end
            // state.
            OmgMain.EndFight.GameFinished(endState, _fightStateMachine.Stop);
            OmgMain.EndFight.ExecuteEndOfFight();

            OmgMain.MatchSummary.EndFight = endState;
        }

        /// <summary>
        /// Spectators always get a waiter with no result types; any results sent to a spectator are
        /// logged as a warning and dropped.
        /// </summary>
        public static EndResultWaiter CreateEndResultWaiter(IList<GameFinishedEvent.Types.ResultHandlerType> resultTypes)
        {
            if (OmgMain.FightInfo.IsSpectator)
            {
                if (resultTypes.Count != 0)
                {
                    Debug.LogWarning("[FightFrame] Should not notify spectator with results.");
                }
                return new EndResultWaiter(new GameFinishedEvent.Types.ResultHandlerType[0]);
            }
            return new EndResultWaiter(resultTypes.ToArray());
        }

        private EndFight GetEndStateFrom(GameFinishedEvent msg)
        {
            // A WIN counts for this player only when a winner is present and equals the allied
            // index; with winner 1 and allied index 0 the result is Lose.
            bool victoryForPlayer = msg.HasWinnerPlayer && msg.WinnerPlayer == OmgMain.FightInfo.Allied.Index;

            switch (msg.Result)
            {
                case GameFinishedEvent.Types.Result.CANCELLED:
                    return EndFight.Cancelled;
                case GameFinishedEvent.Types.Result.DRAW:
                    return EndFight.Draw;
                case GameFinishedEvent.Types.Result.WIN:
                    return victoryForPlayer ? EndFight.Win : EndFight.Lose;
                default:
                    // Any result other than these three throws.
                    throw new InvalidEnumArgumentException();
            }
        }

        private IEnumerator OnPlayerSeasonalRankUpdateEvent(PlayerSeasonalRankUpdateEvent msg)
        {
            // Each result handler tells the waiter which result type has arrived; this one also
            // records the rank change and copies the new rank into the profile.
            OmgMain.EndFight.Update(GameFinishedEvent.Types.ResultHandlerType.PLAYER_SEASONAL_RANK_UPDATE);

            OmgMain.EndFight.Gains.setPlayerRank(
                PlayerRank.From(msg.PreviousRank),
                PlayerRank.From(msg.NewRank),
                msg.Modifications,
                msg.NewBestRank);
            OmgMain.PlayerProfile.PlayerRank.Ranking = msg.NewRank.Rank;
            yield break;
        }

        private IEnumerator OnPlayerGodStatisticsUpdateEvent(PlayerGodStatisticsUpdateEvent msg)
        {
            OmgMain.EndFight.Update(GameFinishedEvent.Types.ResultHandlerType.PLAYER_GOD_STATISTICS_UPDATE);
            yield break;
        }

        private IEnumerator OnTutorialStateEvent(TutorialStateEvent msg)
        {
            OmgMain.EndFight.Update(GameFinishedEvent.Types.ResultHandlerType.TUTORIAL);
            yield break;
        }

        private IEnumerator OnUpdatePlayerQuestEvent(Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent evt)
        {
            OmgMain.EndFight.Update(GameFinishedEvent.Types.ResultHandlerType.WORLD);
            yield break;
        }

        private IEnumerator OnWinningUpdateEvent(WinningUpdateEvent msg)
        {
            OmgMain.EndFight.Gains.setDailyWins(msg.Kamas, msg.DailyWins, msg.MaxDailyWinsCount);
            OmgMain.EndFight.Update(GameFinishedEvent.Types.ResultHandlerType.DAILY_WIN_UPDATE);
            yield break;
        }

        private IEnumerator OnWinningStreakUpdateEvent(WinningStreakUpdateEvent msg)
        {
            OmgMain.EndFight.Gains.SetStreak(msg.OldStreak, msg.NewStreak);
            OmgMain.EndFight.Update(GameFinishedEvent.Types.ResultHandlerType.WINNING_STREAK_UPDATE);
            yield break;
        }

        private void OnEvolutiveCardsUpdate(EvolutiveCardsModifications modifications)
        {
            // Runs from the profile event, not as a message coroutine, but reports to the waiter
            // like the handlers above.
            OmgMain.EndFight.Gains.SetEvolutiveCards(modifications, false);
            OmgMain.EndFight.Update(GameFinishedEvent.Types.ResultHandlerType.EVOLUTIVE_CARDS_UPDATE);
        }

        private IEnumerator OnDungeonRewardsEvent(DungeonRewardsEvent msg)
        {
            OmgMain.EndFight.Gains.SetDungeonRewards(msg);
            OmgMain.EndFight.Update(GameFinishedEvent.Types.ResultHandlerType.DUNGEON_REWARDS);
            yield break;
        }

        /// <summary>
        /// Does nothing when no wait is running, so both the termination path and Dispose can call
        /// it.
        /// </summary>
        private void StopWaitForPlaygroundCoroutine()
        {
            if (_waitForPlaygroundCoroutine != null)
            {
                StopCoroutine(_waitForPlaygroundCoroutine);
                _waitForPlaygroundCoroutine = null;
            }
        }

        /// <summary>
        /// Stops the pending mulligan wait and removes every subscription made in the constructor,
        /// checking the profile and top UI for null first; the state machine reference is dropped
        /// before the base dispose.
        /// </summary>
        public override void Dispose()
        {
            StopWaitForPlaygroundCoroutine();
            if (OmgMain.PlayerProfile != null)
            {
                OmgMain.PlayerProfile.OnEvolutiveCardCollectionUpdate -= OnEvolutiveCardsUpdate;
            }
            var topUi = UICreator.Instance.TopUI;
            if (null != topUi)
            {
                topUi.GameMenu.OnGiveUp -= Resign;
                topUi.GameMenu.OnStopWatching -= StopWatching;
                topUi.GameMenu.OnQuit -= Resign;
            }

            _fightStateMachine = null;
            base.Dispose();
        }
    }
}
