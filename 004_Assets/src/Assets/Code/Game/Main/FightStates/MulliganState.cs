/*
 * Runs the mulligan at the start of a fight and the player's own turn phases as fight sub-states.
 * MulliganState's Enter marks the MulliganStart step, loads and opens the mulligan UI, and shows
 * any cards passed through Init or setCards. It then builds a MulliganFrame on the server
 * connection and sends the ready message, after which frame events drive the replacement
 * animations, the opponent hand rebuild, the timeout countdown and the close. OnMulliganDone and
 * Terminate both tear down the frame and the UI, and whichever runs second finds nulls and skips
 * that work. MyMovementPhaseState and MyTurnFightState set the fight's turn state on entry and
 * reset it to None on exit, and MyTurnFightState also owns a MyTurnFrame for the turn.
 */
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using UnityEngine;

namespace Assets.Code.Game.Main.FightStates
{
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Core;
using Assets.Code.Core.FSM;
using Pelnerix.OMG.Network;



public class MulliganState : FightStateBehaviour {

    private MulliganUI m_ui;
    /// <summary>
    /// Cards to show when the UI opens, set by Init or setCards and cleared in Terminate; when it
    /// is null, Enter opens the UI without drawing any cards.
    /// </summary>
    protected List<ICardInstance> m_startWithCard;

    /// <summary>
    /// Exists only between the end of Enter and DisposeFrame, which is why OnReplaceClick checks it
    /// for null.
    /// </summary>
    protected MulliganFrame m_frame;

    public MulliganState() {
    }

    public void Init(List<ICardInstance> cards) {
        m_startWithCard = cards;
    }

    public override IEnumerator Enter() {
        // The sub-state machine must be a FightStateMachine, since the cast throws otherwise.
        var stateMachine = (FightStateMachine) SubStateMachine;
        stateMachine.FightFrame.SetStep(FightFrame.FightStep.MulliganStart);
        // load UI
        UICreator uic = UICreator.Instance;
        yield return uic.CreateUIAsync<MulliganUI>(ResourcesLoader.UIMenu.MulliganUI, UICreator.CanvasLevel.Standard);
        m_ui = uic.GetUI<MulliganUI>(ResourcesLoader.UIMenu.MulliganUI);
        // The UI is unloaded only after its close completes, so the asset outlives the close
        // animation.
        m_ui.OnCloseComplete += delegate { uic.UnloadUI(ResourcesLoader.UIMenu.MulliganUI); };
        yield return null;
        m_ui.OnReplace += OnReplaceClick;

        m_ui.Open();
        if (m_startWithCard != null) {
            m_ui.SetCards(m_startWithCard);
            // DrawCards starts only after the open animation has finished, polling once per frame.
            while (!m_ui.hasFinishedOpening) {
                yield return null;
            }
            yield return m_ui.DrawCards();
        }

        // The frame handlers are hooked before the ready message goes out, so frame events that
        // follow the ready message already have handlers.
        SetupFrame();
        PlayerReadyForMulligan();
    }

    /// <summary>
    /// Unlike Init, this also pushes the cards into a UI that is already loaded, so cards arriving
    /// after Enter's load still appear; a null list only clears the stored field.
    /// </summary>
    public void setCards(List<ICardInstance> cards) {
        m_startWithCard = cards;

        if (m_ui != null && cards != null) {
            m_ui.SetCards(cards);
        }
    }

    protected override IEnumerator Terminate(bool transition, FightStateBehaviour nextState) {
        m_startWithCard = null;

        // The frame handlers are unhooked before the UI close starts.
        DisposeFrame();

        // m_ui is already null here when OnMulliganDone closed it first.
        if (m_ui != null) {
            yield return CloseUI(m_ui, transition);
            m_ui = null;
        }

        if (OmgMain.Playground != null) {
            OmgMain.Playground.Board.StartInputs();
        }

        // The fast chat UI is reactivated only if it is currently loaded.
        FastChatUI ui = UICreator.Instance.GetUI<FastChatUI>(ResourcesLoader.UIMenu.FastChatUI);

        if (ui != null) {
            ui.gameObject.SetActive(true);
        }
    }

    private void SetupFrame() {
        m_frame = new MulliganFrame(OmgMain.Connection);
        m_frame.OnPlayerMulliganDone += OnPlayerMulliganDone;
        m_frame.OnOpponentMulliganDone += OnOpponentMulliganDone;
        m_frame.OnEndWarning += OnMulliganEndWarning;
        m_frame.OnWaitForOpponent += OnWaitForOpponent;
        m_frame.OnMulliganDone += OnMulliganDone;
    }

    /// <summary>
    /// Unhooks the five handlers added in SetupFrame before disposing, and returns early when no
    /// frame exists, so a second call from OnMulliganDone or Terminate does nothing.
    /// </summary>
    private void DisposeFrame() {
        if (m_frame == null) {
            return;
        }

        m_frame.OnPlayerMulliganDone -= OnPlayerMulliganDone;
        m_frame.OnOpponentMulliganDone -= OnOpponentMulliganDone;
        m_frame.OnEndWarning -= OnMulliganEndWarning;
        m_frame.OnWaitForOpponent -= OnWaitForOpponent;
        m_frame.OnMulliganDone -= OnMulliganDone;
        Dispose(ref m_frame);
        m_frame = null;
    }

    private void OnReplaceClick(IEnumerable<CardInstanceId> cardsToReplace) {
        if (m_frame == null) {
            return;
        }

        // Unhooking here means only the first confirm sends a mulligan choice; a click made before
        // the frame exists is ignored and leaves the handler hooked.
        m_ui.OnReplace -= OnReplaceClick;
        m_frame.MulliganChoiceCmd(cardsToReplace);
    }

    /// <summary>
    /// Applies the server's mulligan result to the allied fighter and animates it. When the removed
    /// and added counts are equal, cards are swapped pairwise by index; when they differ and cards
    /// were added, those cards are drawn and taken off the deck count; bonus cards are then handled
    /// in either case. For example, 2 removed and 2 added gives two swaps and leaves deckCardCount
    /// unchanged, while 0 removed and 3 added lowers it by 3.
    /// </summary>
    private IEnumerator OnPlayerMulliganDone(IList<int> removedCards, IList<CardInfo> addedCards, IList<CardInfo> bonusCards) {
        int removedCardCount = removedCards.Count;
        int addedCardCount = addedCards.Count;
        int bonusCardCount = bonusCards.Count;

        Fighter fighter = OmgMain.FightInfo.Allied;
        DeckInstance deck = fighter.Deck;

        // Hidden for the rest of the sequence, and nothing in this code shows it again.
        m_ui.ConfirmButton.gameObject.SetActive(false);

        // Clear mulligan UI container
        yield return m_ui.ClearCards();

        // If we have the same amount of input and output cards, it means we will replace some mulliganed cards with new cards
        if (removedCardCount == addedCardCount) {
            int switchedCardCount = removedCardCount;
            // Equal counts of zero mean nothing was swapped, so no swap animation plays.
            if (switchedCardCount > 0) {
                List<ICardInstance> addedCardInstances = new List<ICardInstance>(switchedCardCount);
                List<CardInstanceId> removedCardInstances = new List<CardInstanceId>(switchedCardCount);

                // Converted once before the loop; newCards[i] pairs with removedCards[i], so both
                // lists must be in matching order and at least switchedCardCount long.
                List<ICardInstance> newCards = FightFrame.ConvertCards(addedCards).ToList();
                for (int i = 0; i < switchedCardCount; ++i) {
                    //Read new card
                    ICardInstance cardInstance = newCards[i];

                    //Update Deck
                    deck.AddCard(cardInstance);
                    addedCardInstances.Add(cardInstance);

                    fighter.AddCardInstanceIdToHand(cardInstance.Id.Value);

                    //Update Hand
                    int removedCardId = removedCards[i];
                    // The int id is added to a CardInstanceId list, so it relies on an implicit
                    // conversion from int.
                    removedCardInstances.Add(removedCardId);
                    fighter.RemoveCardInstanceIdFromHand(removedCardId);
                }

                //Playing cards switching animation
                yield return m_ui.ReplaceCards(removedCardInstances, addedCardInstances);
                yield return new WaitForSeconds(1.5f);
            }
        }
        else if (addedCardCount > 0) {
            // In this branch removedCards is not applied to the hand; only the added cards are.
            List<ICardInstance> newCards = FightFrame.ConvertCards(addedCards).ToList();
            List<ICardInstance> addedCardInstances = new List<ICardInstance>(addedCardCount);

            for (int i = 0; i < addedCardCount; ++i) {
                //Read new card
                ICardInstance cardInstance = newCards[i];

                //Update Deck
                deck.AddCard(cardInstance);
                addedCardInstances.Add(cardInstance);
                fighter.AddCardInstanceIdToHand(cardInstance.Id.Value);
            }

            // Lowers the deck count by the added count; bonus cards lower it separately further
            // down.
            fighter.deckCardCount -= addedCardCount;
            //Drawing cards animation
            yield return m_ui.DrawCompletedMulliganCards(addedCardInstances);
            yield return new WaitForSeconds(1f);
        }

        if (bonusCardCount > 0) {
            List<ICardInstance> bonusCardInstances = new List<ICardInstance>(bonusCardCount);

            List<ICardInstance> newBonusCards = FightFrame.ConvertCards(bonusCards).ToList();
            for (int i = 0; i < bonusCardCount; ++i) {
                ICardInstance cardInstance = newBonusCards[i];

                //Update Deck
                deck.AddCard(cardInstance);

                //Update Hand
                fighter.AddCardInstanceIdToHand(cardInstance.Id.Value);

                bonusCardInstances.Add(cardInstance);
            }

            fighter.deckCardCount -= bonusCardCount;

            //Play Animation
            yield return m_ui.DrawBonusCards(bonusCardInstances);
            // A three second pause follows the bonus draw before the cards move to the hand.
            yield return new WaitForSeconds(3f);
        }

        // Move tarding cards to hands
        yield return m_ui.PushCardsToHand();
    }

    /// <summary>
    /// The opponent's cards stay hidden: the counts shift by the number of ids, and the hand view
    /// is cleared and refilled with one UnknownCardInstance per id. For example, 5 ids lower
    /// deckCardCount by 5 and raise handCardCount by 5.
    /// </summary>
    private IEnumerator OnOpponentMulliganDone(IList<int> finalCardsList, int cardChangedCount) {
        OpponentFighter opponent = OmgMain.FightInfo.Opponent;
        int finalCardCount = finalCardsList.Count;
        opponent.deckCardCount -= finalCardCount;
        opponent.handCardCount += finalCardCount;
        yield return m_ui.OpponentChangeCards(cardChangedCount);
        yield return new WaitForSeconds(1f);
        OmgMain.FrontGameUI.OpponentHandView.Clear();
        for (int i = 0; i < finalCardCount; ++i) {
            //Instance Card
            CardInstanceId cardId = finalCardsList[i];
            UnknownCardInstance cardInstance = new UnknownCardInstance(cardId);
            OmgMain.InstantiateCardInOpponentHand(cardInstance, false);
        }
    }

    private void OnMulliganEndWarning(float timeRemaining) {
        // Dividing by 1000 and truncating treats timeRemaining as milliseconds, so 4500 starts a 4
        // second countdown.
        m_ui.StartTimeoutCountdown((int)(timeRemaining / 1000.0f));
    }

    private void OnWaitForOpponent() {
        m_ui.WaitForOpponent();
    }

    /// <summary>
    /// The close coroutine is not awaited and m_ui is nulled at once, so Terminate later skips its
    /// own CloseUI.
    /// </summary>
    private void OnMulliganDone() {
        SetFightStepMulliganDone();

        if (m_ui != null) {
            StartCoroutine(CloseUI(m_ui, true));
            m_ui = null;
        }

        DisposeFrame();
    }

    protected void PlayerReadyForMulligan() {
        FightInfo info = OmgMain.FightInfo;
        // Spectators never send the ready message, and the phase value marks which step is done.
        if (info != null && !info.IsSpectator) {
            PlayerReadyCmd message = PlayerReadyCmd.CreateBuilder().SetPhase(PlayerReadyCmd.Types.PhaseDone.MULLIGAN).Build();
            OmgMain.Connection.Send(message, OmgServerConnection.GAME_SERVICE_ID);
        }
    }

    protected void SetFightStepMulliganDone() {
        var stateMachine = (FightStateMachine)SubStateMachine;
        stateMachine.FightFrame.SetStep(FightFrame.FightStep.MulliganDone);
    }
}

public class MyMovementPhaseState: FightStateBehaviour {

    public MyMovementPhaseState() {
    }

    public override IEnumerator Enter() {
        OmgMain.FightInfo.TurnState = FightInfo.FightTurnState.MyMovement;
        yield break;
    }

    protected override IEnumerator Terminate(bool transition, FightStateBehaviour nextState) {
        // Terminate tolerates a null FightInfo, while Enter dereferences it directly.
        if (OmgMain.FightInfo != null) {
            OmgMain.FightInfo.TurnState = FightInfo.FightTurnState.None;
        }
        yield break;
    }
}

public class MyTurnFightState : FightStateBehaviour {
    private MyTurnFrame m_frame;

    public MyTurnFightState() {
    }

    public override IEnumerator Enter() {
        // A frame still set on entry is logged as an error and disposed before it is replaced, so
        // only the new MyTurnFrame stays referenced.
        if (m_frame != null) {
            Debug.LogError("Enter in MyTurnState when already in MyTurnState WTF!!");
            m_frame.Dispose();
        }
        // The turn frame comes from the state machine rather than being constructed here.
        m_frame = ((FightStateMachine) SubStateMachine).CreateMyTurnFrame();
        OmgMain.FightInfo.TurnState = FightInfo.FightTurnState.MyTurn;

        if (OmgMain.Chat != null) {
            OmgMain.Chat.NotifyMyTurn();
        }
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
