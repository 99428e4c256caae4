/*
 * Runs the tutorial mulligan. For Tuto1, Tuto2 and Tuto2Reward, Enter and Terminate take tutorial
 * paths. The tutorial path opens its own MulliganFrame, keeps the starting hand, and sends an
 * empty choice so nothing is swapped. The frame's callbacks then update the allied and opponent
 * fighters, their hands and the board piles. When the server signals the end, both card lists go
 * to TutoManager's OnMulliganTerminated and the frame is disposed. In every other step the base
 * mulligan state runs unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.Games.Common;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using Pelnerix.OMG.Network;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Main.TutoStates
{
    public class TutoMulliganState : FightStates.MulliganState
    {
        /// <summary>
        /// Cards the tutorial hand ends up with; set to the starting cards on tutorial entry and
        /// passed to TutoManager when the mulligan ends.
        /// </summary>
        private List<ICardInstance> m_playerCardList = new List<ICardInstance>();
        /// <summary>
        /// Placeholder opponent cards built from the ids sent by the server; entries are only
        /// added, never cleared, within this state.
        /// </summary>
        private List<UnknownCardInstance> m_opponentCardList = new List<UnknownCardInstance>();

        public TutoMulliganState()
        {
        }

        private static bool UseTutoMulligan()
        {
            // Tuto3 and Tuto3Reward are left out, so those steps use the standard mulligan.
            return OmgMain.PlayerProfile.TutoStep == TutorialStep.Tuto1
                   || OmgMain.PlayerProfile.TutoStep == TutorialStep.Tuto2
                   || OmgMain.PlayerProfile.TutoStep == TutorialStep.Tuto2Reward;
        }

        /// <summary>
        /// Cards are not animated into the hand in the first tutorial step.
        /// </summary>
        private static bool PushCardToHand
        {
            get { return OmgMain.FightInfo.FightConfig.GameType != GameType.TUTORIAL_STEP_1; }
        }

        /// <summary>
        /// Enter and Terminate must agree on UseTutoMulligan, because the tutorial frame set up on
        /// entry is only disposed on the tutorial terminate path or in OnMulliganDone.
        /// </summary>
        public override IEnumerator Enter()
        {
            if (UseTutoMulligan())
            {
                return EnterTutoMulligan();
            }
            return base.Enter();
        }

        private IEnumerator EnterTutoMulligan()
        {
            FightStates.FightStateMachine fightStateMachine = (FightStates.FightStateMachine)SubStateMachine;
            // The fight step is moved to MulliganStart before the frame exists.
            fightStateMachine.FightFrame.SetStep(FightFrame.FightStep.MulliganStart);
            SetupTutoFrame();

            // The starting hand from the base state becomes the tutorial list directly; later Add
            // and Remove calls change that same list object.
            m_playerCardList = m_startWithCard;
            PlayerReadyForMulligan();
            // An empty id array tells the server that no card is replaced, so the player keeps the
            // whole starting hand.
            m_frame.MulliganChoiceCmd(new CardInstanceId[0]);

            yield break;
        }

        protected override IEnumerator Terminate(bool transition, FightStates.FightStateBehaviour nextState)
        {
            if (UseTutoMulligan())
            {
                return TerminateTutoMulligan(transition, nextState);
            }
            return base.Terminate(transition, nextState);
        }

        private IEnumerator TerminateTutoMulligan(bool transition, Pelnerix.Core.Option<FightStates.FightStateBehaviour> nextState)
        {
            // DisposeTutoFrame is safe here even after OnMulliganDone has already disposed the
            // frame, because it returns on a null frame.
            DisposeTutoFrame();
            if (OmgMain.Playground != null)
            {
                // Board input is restarted only when a playground exists.
                OmgMain.Playground.Board.StartInputs();
            }
            yield break;
        }

        private void SetupTutoFrame()
        {
            // Overwrite fight step machine frames.
            m_frame = new MulliganFrame(OmgMain.Connection);
            m_frame.OnPlayerMulliganDone += OnPlayerMulliganDone;
            m_frame.OnOpponentMulliganDone += OnOpponentMulliganDone;
            m_frame.OnMulliganDone += OnMulliganDone;
        }

        private void DisposeTutoFrame()
        {
            if (m_frame == null)
            {
                return;
            }

            // Handlers are unsubscribed before disposal, so the frame keeps no references to this
            // state.
            m_frame.OnPlayerMulliganDone -= OnPlayerMulliganDone;
            m_frame.OnOpponentMulliganDone -= OnOpponentMulliganDone;
            m_frame.OnMulliganDone -= OnMulliganDone;

            Dispose(ref m_frame);
            // Cleared again after Dispose so the null check above stops a second disposal.
            m_frame = null;
        }

        IEnumerator OnPlayerMulliganDone(IList<int> removedCards, IList<CardInfo> addedCards, IList<CardInfo> bonusCards)
        {
            if (!UseTutoMulligan())
            {
                // The body only runs when the tutorial mulligan does not apply; in the tutorial
                // steps the callback does nothing.
                int removedCardsCount = removedCards.Count;
                int bonusCardCount = bonusCards.Count;

                Fighter fighter = OmgMain.FightInfo.Allied;
                DeckInstance deck = fighter.Deck;
                if (removedCardsCount > 0)
                {
                    List<ICardInstance> cards = FightFrame.ConvertCards(addedCards).ToList();
                    // Added and removed cards are paired by index: with removed ids [12, 15] and
                    // added cards [A, B], A enters the hand and deck and 12 leaves the hand, then
                    // B replaces 15; addedCards needs at least as many entries as removedCards.
                    for (int i = 0; i < removedCardsCount; ++i)
                    {
                        ICardInstance cardToAdd = cards[i];
                        fighter.AddCardInstanceIdToHand(cardToAdd.Id.Value);
                        deck.AddCard(cardToAdd);
                        m_playerCardList.Add(cardToAdd);

                        int idToRemove = removedCards[i];
                        fighter.RemoveCardInstanceIdFromHand(idToRemove);
                        // The removed card is looked up in the deck so the matching instance can
                        // be taken out of the player list.
                        ICardInstance removedCard = deck.GetCard(idToRemove);
                        m_playerCardList.Remove(removedCard);
                    }
                }
                if (bonusCardCount > 0)
                {
                    BoardPile sourcePile = OmgMain.Playground.Board.GetPile(FightSide.Allied, BoardPile.PileType.Deck);
                    List<ICardInstance> cards = FightFrame.ConvertCards(addedCards).ToList();
                    for (int i = 0; i < bonusCardCount; ++i)
                    {
                        ICardInstance cardToAdd = cards[i];
                        fighter.AddCardInstanceIdToHand(cardToAdd.Id.Value);
                        deck.AddCard(cardToAdd);
                        m_playerCardList.Add(cardToAdd);
                        // Each bonus card takes one card off the allied deck pile, and
                        // deckCardCount drops by the bonus count after the loop.
                        sourcePile.RemoveCard();
                    }
                    fighter.deckCardCount -= bonusCardCount;
                }
                // The hand animation runs over the whole list, so kept cards and new cards are all
                // animated.
                if (PushCardToHand)
                {
                    foreach (ICardInstance card in m_playerCardList)
                    {
                        OmgMain.InstantiateCard(card, OmgMain.FightInfo.Allied, CardLocation.OwnPile, CardLocation.OwnHand, true);
                    }
                }
            }

            yield break;
        }

        IEnumerator OnOpponentMulliganDone(IList<int> finalCardsList, int cardChangedCount)
        {
            OpponentFighter opponent = OmgMain.FightInfo.Opponent;
            int finalCardCount = finalCardsList.Count;
            // The server sends the opponent's final hand ids; with 3 ids the opponent deck count
            // falls by 3 and the hand count rises by 3.
            opponent.deckCardCount -= finalCardCount;
            opponent.handCardCount += finalCardCount;

            // The opponent hand view is cleared before new placeholders are added, so earlier hand
            // entries are not shown twice.
            OmgMain.FrontGameUI.OpponentHandView.Clear();

            for (int i = 0; i < finalCardCount; i++)
            {
                UnknownCardInstance card = new UnknownCardInstance(finalCardsList[i]);
                m_opponentCardList.Add(card);
            }

            BoardPile sourcePile = OmgMain.Playground.Board.GetPile(FightSide.Opponent, BoardPile.PileType.Deck);
            // The board pile loses as many cards as the opponent hand gained, keeping the pile in
            // step with deckCardCount.
            sourcePile.RemoveCards(finalCardCount);

            if (PushCardToHand)
            {
                foreach (UnknownCardInstance card in m_opponentCardList)
                {
                    OmgMain.InstantiateCard(card, OmgMain.FightInfo.Opponent, CardLocation.OpponentPile, CardLocation.OpponentHand, true);
                }
            }

            yield break;
        }

        private void OnMulliganDone()
        {
            // TutoManager receives both lists before the fight step moves to MulliganDone, so
            // tutorial logic sees the final hands first.
            TutoManager.Instance.OnMulliganTerminated.SafeInvoke(m_playerCardList, m_opponentCardList);
            SetFightStepMulliganDone();
            DisposeTutoFrame();
        }
    }
}
