/*
 * Rebuilds the client's view of a fight already in progress from a reconnection message, then
 * moves the fight state machine to the phase the server reports. A caller sets ReconnectionMessage
 * before Enter runs. Enter does nothing when it is null, and Terminate clears it. Except during
 * playground setup, the private helpers read the message and overwrite OmgMain's shared fight
 * data, hand views and board piles. Enter then walks the fight frame through each step already
 * passed, replays summon, area and effect events, and picks the turn or movement state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Cards;
using Assets.Code.Game.Events;
using com.pelnerix.omg.data;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using Pelnerix.OMG.Network;

namespace Assets.Code.Game.Main.FightStates
{
	public class PrepareToLoadRunningGameFightState : FightStateBehaviour
	{
		public PrepareToLoadRunningGameFightState()
		{
		}

		/// <summary>
		/// The caller assigns this before Enter. The getter is private, so only this state reads it
		/// back.
		/// </summary>
		public ReconnectionEvent ReconnectionMessage
		{
			private get;
			set;
		}

		public override IEnumerator Enter()
		{
			if (ReconnectionMessage != null)
			{
				var fightStateMachine = (FightStateMachine) SubStateMachine;
				var fightFrame = fightStateMachine.FightFrame;
                // During playground setup there is nothing on the board yet to restore, so the
                // normal playground flow takes over and none of the reset helpers run.
                if (ReconnectionMessage.State == ReconnectionEvent.Types.PhaseState.PLAYGROUND_SETUP)
				{
                    fightStateMachine.GotoPlayground();
                }
                else
                {
                    // The snapshot data is loaded before the fight frame is advanced, so the later
                    // steps see restored hands, piles and card values.
                    ResetPA();
                    ResetPiles();
                    ResetOwnHand();
                    ResetOpponentHand();
                    ResetGraveyard(true);
                    ResetGraveyard(false);
                    ResetDynamicCardValues();
                    // Each Start/Done pair marks a phase that has already happened, so the
                    // playground intro animation is skipped rather than replayed.
                    fightFrame.SetStep(FightFrame.FightStep.PlaygroundStart);
                    OmgMain.Playground.SkipIntroAnimation();
                    yield return FightState.CreateFastChatUI(true);
                    fightFrame.SetStep(FightFrame.FightStep.PlaygroundDone);

                    if (ReconnectionMessage.State == ReconnectionEvent.Types.PhaseState.MULLIGAN)
                    {
                        // This avoids restarting the mulligan when the state machine is already in
                        // it.
                        if (!(fightStateMachine.CurrentState is MulliganState))
                        {
                            fightStateMachine.GotoMulligan(null);
                        }
                    }
                    else
                    {
                        // Any phase past the mulligan means it is finished, so both of its steps
                        // are marked at once.
                        fightFrame.SetStep(FightFrame.FightStep.MulliganStart);
                        fightFrame.SetStep(FightFrame.FightStep.MulliganDone);

                        // This flag stays true only while the Dofus placement and stored events
                        // are replayed, and is cleared before inputs start.
                        ScriptManager.Reconnection = true;
                        var fightSide = OmgMain.FightInfo.GetSide(ReconnectionMessage.PlayerTurnIndex);
                        OmgMain.FrontGameUI.SetTurnStart(fightSide);
                        OmgMain.FrontGameUI.SetPlayCardEnable(fightSide.IsMine());

                        fightFrame.SetStep(FightFrame.FightStep.DofusStart);
                        yield return PrepareDofusState.InitializeDofusPosition(ReconnectionMessage.DofusPlacementEvent);
                        fightFrame.SetStep(FightFrame.FightStep.DofusDone);

                        // Each list has its immediate logic applied first and then its coroutine
                        // run to completion. Summons and area effects go before the other effects.
                        var summonAndAoeEventList = ReconnectionMessage.CurrentSummonAndAoeList.Select(e => GameEventFactory.ToGameEvent(e)).ToList();
                        GameEventLogicExecutor.ExecuteImmediate(summonAndAoeEventList);
                        yield return GameEventLogicExecutor.Execute(summonAndAoeEventList);

                        var effectEventList = ReconnectionMessage.CurrentEffectList.Select(e => GameEventFactory.ToGameEvent(e)).ToList();
                        GameEventLogicExecutor.ExecuteImmediate(effectEventList);
                        yield return GameEventLogicExecutor.Execute(effectEventList);

                        ScriptManager.Reconnection = false;
                        // Board input is enabled only after every replayed event has finished.
                        OmgMain.Playground.Board.StartInputs();

                        switch (ReconnectionMessage.State)
                        {
                            // A non-spectator re-sends the Dofus-complete ready command. No state
                            // change is made here.
                            case ReconnectionEvent.Types.PhaseState.DOFUS_PLACEMENT:
                                var fightInfo = OmgMain.FightInfo;
                                if (fightInfo != null && !fightInfo.IsSpectator)
                                {
                                    PlayerReadyCmd dofusDoneMessage = PlayerReadyCmd.CreateBuilder().SetPhase(PlayerReadyCmd.Types.PhaseDone.DOFUS_COMPLETE).Build();
                                    OmgMain.Connection.Send(dofusDoneMessage, OmgServerConnection.GAME_SERVICE_ID, false);
                                }
                                break;

                            case ReconnectionEvent.Types.PhaseState.PLAYING:
                                if (IsMyTurn)
                                {
                                    Goto<MyTurnFightState>();
                                }
                                else
                                {
                                    Goto<OpponentTurnFightState>();
                                }
                                break;
                            // The movement state is entered first. A non-spectator then reports
                            // that summon movement is done.
                            case ReconnectionEvent.Types.PhaseState.MOVEMENT:
                                if (IsMyTurn)
                                {
                                    Goto<MyMovementPhaseState>();
                                }
                                else
                                {
                                    Goto<OpponentMovementPhaseState>();
                                }

                                var fightInfo2 = OmgMain.FightInfo;
                                if (fightInfo2 != null && !fightInfo2.IsSpectator)
                                {
                                    PlayerReadyCmd movementDoneMessage = PlayerReadyCmd.CreateBuilder().SetPhase(PlayerReadyCmd.Types.PhaseDone.SUMMONINGS_MOVEMENT).Build();
                                    OmgMain.Connection.Send(movementDoneMessage, OmgServerConnection.GAME_SERVICE_ID, false);
                                }
                                break;
                            // PLAYGROUND_SETUP and MULLIGAN never reach this switch, so any other
                            // phase throws.
                            default:
                                throw new ArgumentOutOfRangeException();
                        }

                        // This is reached only after one of the three handled phases.
                        fightStateMachine.IsInAReadyState = true;
                    }
                }
			}
		}

        /// <summary>
        /// The dictionary is emptied first so that no values from before the disconnect remain.
        /// Counters and stat modifications are then loaded, keyed by card id.
        /// </summary>
        private void ResetDynamicCardValues()
        {
            DynamicCardValuesDictionary dico = OmgMain.DynamicCardValuesDictionary;
            dico.Clear();
            ReconnectionMessage.CardCounterList.ForEach(delegate(ReconnectionEvent.Types.CardCounter c)
			{
                dico.SetCounter(c.Id, new CardCounter(c.InitialValue, c.MaxValue, c.CurrentValue));
			});
            ReconnectionMessage.DynamicCardValuesList.ForEach(delegate(ReconnectionEvent.Types.DynamicCardValues c)
			{
				dico.AddModification(c.Id, new CardCharac(c.Cost, c.Life, c.Attack, c.MovementPoint));
			});
        }

        /// <summary>
        /// Clearing the message means a later Enter with no new message does nothing.
        /// </summary>
        protected override IEnumerator Terminate(bool transition, FightStateBehaviour nextState)
        {
            ReconnectionMessage = null;
            yield break;
        }

		/// <summary>
		/// This is true when the player whose turn it is has the index this client was given in the
		/// initial info.
		/// </summary>
		private bool IsMyTurn
		{
			get
			{
				return ReconnectionMessage.PlayerTurnIndex == ReconnectionMessage.InitialInfo.MyIndex;
			}
		}

        /// <summary>
        /// A side with no entry keeps the 0/0 defaults. Entry i goes to the side of player i, and a
        /// later entry for the same side overwrites an earlier one. For example, with entries [A,
        /// B] and index 0 allied, allied gets A and opponent gets B.
        /// </summary>
        private void ResetPA()
		{
			var alliedActionPoints = ReconnectionEvent.Types.PlayerActionPoints.CreateBuilder()
                .SetCurrent(0)
                .SetMaxAp(0)
				.Build();
			var opponentActionPoints = ReconnectionEvent.Types.PlayerActionPoints.CreateBuilder()
				.SetCurrent(0)
				.SetMaxAp(0)
				.Build();
			for (int i = 0; i < ReconnectionMessage.ActionPointsCount; i++)
			{
				var actionPointsData = ReconnectionMessage.ActionPointsList[i];
				switch (OmgMain.FightInfo.GetSide(i))
				{
					case FightSide.Allied:
						alliedActionPoints = actionPointsData;
						break;
					case FightSide.Opponent:
						opponentActionPoints = actionPointsData;
						break;
				}
			}
			PreparePlaygroundFightState.ResetActionPoint(FightSide.Allied, alliedActionPoints.Current, alliedActionPoints.MaxAp, 0);
			PreparePlaygroundFightState.ResetActionPoint(FightSide.Opponent, opponentActionPoints.Current, opponentActionPoints.MaxAp, 0);
		}
		
		/// <summary>
		/// Each card is registered in the hand by id. Its deck instance is reused when one exists;
		/// otherwise an instance is built from the trading card, or an unknown instance is used
		/// when the trading card id has no match.
		/// </summary>
		private void ResetOwnHand()
		{
			var cards = ReconnectionMessage.OwnHandList;
			var me = OmgMain.FightInfo.Allied; 
			foreach (var card in cards)
			{
                me.AddCardInstanceIdToHand(card.Id);
				var cardInstance = me.GetCardFromDeck(card.Id);
				if (cardInstance == null)
				{
					var tradingCard = GameSingleton.Instance.GetTradingCard((TradingCardId)card.TradingCardId);
					if (tradingCard == null)
					{
						cardInstance = new UnknownCardInstance(card.Id);
                    }
                    else
                    {
                        cardInstance = new CardInstance(card.Id, tradingCard);
                    }
                }
                OmgMain.InstantiateCardInOwnHand(cardInstance, false);
            }
        }
		
		/// <summary>
		/// The opponent's cards are always unknown instances. The hand count comes from the list
		/// length, and the view is cleared before the cards are re-added.
		/// </summary>
		private void ResetOpponentHand()
		{
			var cardIds = ReconnectionMessage.OpponentHandList;
			var opponent = OmgMain.FightInfo.Opponent;
			opponent.handCardCount = cardIds.Count;
				
			OmgMain.FrontGameUI.OpponentHandView.Clear();
			foreach (var cardId in cardIds)
			{
                var cardInstance = new UnknownCardInstance(cardId);
				OmgMain.InstantiateCardInOpponentHand(cardInstance, false); 
			}
		}
		
		/// <summary>
		/// Pile entry i sets fighter i's deck count and fills drawing pile i with that many cards.
		/// </summary>
		private void ResetPiles()
		{
			var board = OmgMain.Playground.Board;
			for (var i = 0; i < ReconnectionMessage.PilesCount; i++)
			{
				var fighter = OmgMain.FightInfo.GetFighter(i);
				var pileValue = ReconnectionMessage.PilesList[i];
                fighter.deckCardCount = pileValue;
				var pile = board.GetDrawingPile(i);
                pile.Fill(pileValue);
            }
		}   

        /// <summary>
        /// The discard pile is filled with the card count before the cards are added. The list is
        /// reversed first, so [a, b, c] is added as c, b, a.
        /// </summary>
        private void ResetGraveyard(bool mine)
        {
            IList<Card> graveyard = mine ? ReconnectionMessage.OwnGraveyardList : ReconnectionMessage.OpponentGraveyardList;
            graveyard = graveyard.Reverse().ToList();
            int count = graveyard.Count;
            var fighter = mine ? OmgMain.FightInfo.Allied : OmgMain.FightInfo.Opponent;
            var pile = OmgMain.Playground.Board.GetDiscardPile(fighter.Index);
            pile.Fill(count);

            for (int i = 0; i < count; i++)
            {
                var card = graveyard[i];
                var id = card.Id;
                var tradingCard = GameSingleton.Instance.GetTradingCard((TradingCardId)card.TradingCardId);
                var cardInstance = new CardInstance(id, tradingCard);

                fighter.AddCardInstanceIdToGraveyard(id);
                fighter.AddCardToGraveyard(cardInstance);
            }
        }

	}
}
