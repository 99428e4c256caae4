/*
 * Handles the local player's turn by turning card drags that end on the board into play-card or
 * action-point-reserve commands, sending an end-of-turn command when the end-of-turn button is
 * clicked, and reacting to the game server's replies. The constructor subscribes to connection,
 * button and drag events and registers coroutine handlers for four protocol events. A card sent to
 * the server stays in m_pendingPlayCard, and hand dragging stays disabled, until a success or
 * error event arrives. An end of turn or a disconnect also returns that card to the hand. Cards
 * needing a secondary target open a SecondaryTargetSelector whose select and cancel callbacks
 * finish the deferred playing state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Core;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG.Games;
using Pelnerix.Spin.Connector.Network;

using UnityEngine;
using UnityEngine.Events;
using static Assets.Code.Core.ActionsDelaying;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.Graphics;
using Assets.Code.Game.Datas.Cards;
using Assets.Code.Game.Main;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using Pelnerix.Spin.Connector;

using omgpr = Pelnerix.OMG.Games.GamesPlayingPublicProtocol;

namespace Pelnerix.OMG.Network
{
    public class MyTurnFrame : MessageFrame
    {
        /// <summary>
        /// Every subscription made here except the four protocol handlers is undone by
        /// RemoveAllListeners, which runs on Dispose and also when the turn ends.
        /// </summary>
        public MyTurnFrame(IOmgConnection connection) : base(connection)
        {
            OmgMain.Connection.OnConnectionStateChange += OnConnectionStateChanged;
            OmgMain.FrontGameUI.EndOfTurnButton.AddListener((UnityAction)EndOfTurnClick);
            GameSingleton.Instance.OnCardDragEnd += OnCardDragEnd;
            GameSingleton.Instance.OnCardDragError += OnCardDragError;

            WhenReceiveEnqueue<omgpr.PlayCardSuccessEvent>(OnPlayCardSuccessEvent);
            WhenReceiveEnqueue<omgpr.CommandErrorEvent>(OnPlayCardErrorEvent);
            WhenReceiveEnqueue<omgpr.EndOfTurnEvent>(OnEndOfTurnEvent);
            WhenReceiveEnqueue<omgpr.WarnEndOfTurnEvent>(OnWarnEndOfTurnEvent);
        }
        public override void Dispose()
        {
            // RemoveAllListeners may already have run at end of turn; removing a C# event handler
            // that is not subscribed does nothing, so a second call is harmless.
            RemoveAllListeners();
            base.Dispose();
        }

        private void RemoveAllListeners()
        {
            OmgMain.Connection.OnConnectionStateChange -= OnConnectionStateChanged;
            GameSingleton.Instance.OnCardDragEnd -= OnCardDragEnd;
            GameSingleton.Instance.OnCardDragError -= OnCardDragError;
            // Only the button access is guarded, because FrontGameUI can be null by the time the
            // frame is disposed.
            if (OmgMain.FrontGameUI != null)
            {
                OmgMain.FrontGameUI.EndOfTurnButton.RemoveListener((UnityAction)EndOfTurnClick);
            }
        }

        /// <summary>
        /// Always true in this class; derived frames can override it.
        /// </summary>
        protected virtual bool ActiveEndOfTurn
        {
            get { return true; }
        }

        /// <summary>
        /// Actions are deactivated before the command is sent, so any open target selector is
        /// cancelled and drags are ignored from the click onward.
        /// </summary>
        protected virtual void EndOfTurnClick()
        {
            DeactivatePlayerActions();
            EndOfTurnCmd();
        }

        /// <summary>
        /// Picks one message by priority: bonus action-point card first, then cast restriction,
        /// then missing action points or unpaid secondary costs. If none of these applies, no popup
        /// is shown. In the last branch, each failing cost adds its own line, so a card lacking
        /// action points and one CardCost shows two lines separated by a newline.
        /// </summary>
        protected virtual void OnCardDragError(CardView cardView, bool dragEnable)
        {
            if (cardView is CardView_BonusPa)
            {
                string popupText = GameSingleton.GetText(i18nTextKey.PLAY_BONUS_PA_CARD_ERROR_NO_BONUS_PA);
                PopupInfoUI.DisplayInGameError(popupText, 1.0f);
            }
            else if (cardView.IsCastRestricted)
            {
                string popupText = GameSingleton.GetText(i18nTextKey.PLAY_CARD_ERROR_CAST_RESTRICTED);
                PopupInfoUI.DisplayInGameError(popupText, 1.0f);
            }
            else if (!cardView.EnoughActionPoints || cardView.CanPaySecondaryCost == false)
            {
                string errorMessage = string.Empty;
                if (!cardView.EnoughActionPoints)
                    errorMessage += GameSingleton.GetText(i18nTextKey.PLAY_CARD_ERROR_NOT_ENOUGH_AP);
                if (!cardView.CanPaySecondaryCost)
                {
                    // The type tests are independent ifs, so each cost is checked against every
                    // cost type and may add more than one line.
                    cardView.CardInstance.TradingCard.CardData.SecondaryCosts.ForEach(secondaryCost =>
                    {
                        if (secondaryCost as CardCost != null)
                        {
                            CardCost cardCost = secondaryCost as CardCost;
                            if (!Fighter.CheckCardCostAvailability(cardCost.From, cardCost.Quantity))
                            {
                                if (!string.IsNullOrEmpty(errorMessage))
                                    errorMessage += "\n";
                                // The text key is built from the cost's From value, so each
                                // possible From value needs a matching translated key.
                                errorMessage += GameSingleton.GetText("PLAY_CARD_ERROR_SECONDARY_COST_" + cardCost.From);
                            }
                        }
                        if (secondaryCost as ApReserveCost != null)
                        {

                            ApReserveCost apReserveCost = secondaryCost as ApReserveCost;
                            if (OmgMain.FightInfo.Allied.actionPointReserve < apReserveCost.Quantity)
                            {
                                if (!string.IsNullOrEmpty(errorMessage))
                                    errorMessage += "\n";
                                errorMessage += GameSingleton.GetText(i18nTextKey.PLAY_CARD_ERROR_NOT_ENOUGH_AP_IN_RESERVE);
                            }
                        }
                        // An all-action-points cost only fails when the fighter has zero action
                        // points left.
                        if (secondaryCost as AllAPConsumption != null && OmgMain.FightInfo.Allied.actionPoints < 1)
                        {
                            if (!string.IsNullOrEmpty(errorMessage))
                                errorMessage += "\n";
                            errorMessage += GameSingleton.GetText(i18nTextKey.PLAY_CARD_ERROR_NOT_ENOUGH_AP);
                        }
                        if (secondaryCost as AllAPReserveConsumption != null && OmgMain.FightInfo.Allied.actionPointReserve < 1)
                        {
                            if (!string.IsNullOrEmpty(errorMessage))
                                errorMessage += "\n";
                            errorMessage += GameSingleton.GetText(i18nTextKey.PLAY_CARD_ERROR_NOT_ENOUGH_AP_IN_RESERVE);
                        }
                    });

                }
                PopupInfoUI.DisplayInGameError(errorMessage, 1.0f);
            }
        }

        /// <summary>
        /// Decides what a drop does: bonus action-point cards use the reserve, invalid drops are
        /// rejected, cards without a secondary target are played at once, and other cards open a
        /// target selector. A card whose secondary target is required but has no valid candidates
        /// is neither played nor reported.
        /// </summary>
        protected virtual void OnCardDragEnd(CardView cardView, Vector3 position, CardPlayingState playingState)
        {
            Board board = OmgMain.Playground.Board;
            ICardInstance card = cardView.CardInstance;
            var cardData = cardView.TradingCard.CardData;
            Fighter fighter = OmgMain.FightInfo.Allied;
            CardTargetLocation location = board.GetMouseTargetForCard(cardData);


            // Special case bonus pa
            if (cardView is CardView_BonusPa)
            {
                if (location == null || location.IsPlayable == false)
                {
                    PlayCardError(cardView, fighter, location, null);
                }
                else
                {
                    CardView_BonusPa bonusPaCard = cardView as CardView_BonusPa;

                    // With a bonus count of zero, nothing happens: no error popup and no command.
                    if (bonusPaCard.BonusPaCount > 0)
                    {
                        // The drag state is deferred until the reserve animation calls back. The
                        // command is sent at once, without waiting for the animation.
                        playingState.SetDeferred();
                        StartCoroutine(OmgMain.FrontGameUI.AlliedInfo.PaReserveCardView.usePaReserve(() =>
                        {
                            playingState.DeferredAction();
                        }));
                        PlayPaReserveCmd();
                    }
                }

                return;
            }

            // Cannot play card: destination is invalid
            if (!IsPlayable(card, location, GameSingleton.Instance.ClientValidation))
            {
                // A drop outside any target (null location) is ignored silently; only a real but
                // invalid location shows the error popup.
                if (location != null)
                    PlayCardError(cardView, fighter, location, null);
                return;
            }

            // Translate terrain card target to terrain
            CardTargetLocationPlayable playableLocation = OmgMain.CardTargetValidator.TranslateCardTargetForCard((CardTargetLocationPlayable)location, cardData);

            // Look for a secondary target
            var secondaryTargetOption = cardData.SecondaryTargetOption();

            // No secondary target: play card now
            if (secondaryTargetOption.IsEmpty)
            {
                // Play card directly
                PlayCard(cardView, fighter, playableLocation, null);
                playingState.SetPlayed();
                return;
            }

            // CastTarget specified, but no valid targets
            var targets = OmgMain.CardTargetValidator.GetValidTargets(card, secondaryTargetOption.Value, playableLocation);

            // When no valid targets exist and the card needs one, the method returns without
            // playing, without a popup and without changing playingState.
            if (!targets.Any())
            {
                if (cardData.CanCastWithNoSecondaryTarget)
                {
                    // Play card directly 
                    PlayCard(cardView, fighter, playableLocation, null);
                    playingState.SetPlayed();
                }
                return;
            }

            // A secondary target can/must be find: instantiate SecondaryTargetSelector
            playingState.SetDeferred();
            GameSingleton.Instance.OnSecondaryTargetBegin.SafeInvoke(cardView);
            SecondaryTargetSelector selector = UnityEngine.Object.Instantiate(OmgMain.MatchPrefabsFactory.SecondaryTargetSelector, OmgMain.Playground.InstantiationTransform);

            MonoBehaviour origin;
            // The arrow starts at the board god view in the mobile layout and at the fighter's
            // avatar otherwise.
            if (PlayerPreferences.UseMobileUI)
                origin = OmgMain.Playground.GetBoardGodView(fighter.Index);
            else
                origin = OmgMain.Playground.GetAvatar(fighter.Index);
            // Without an origin, the selector is never begun and the card is not played, but the
            // deferred state is still completed.
            if (origin == null)
            {
                Debug.LogError("Cannot find god view for secondary target arrow!!");
                playingState.DeferredAction();
                GameSingleton.Instance.OnSecondaryTargetEnd.SafeInvoke(cardView, location, null, playingState);
                return;
            }
            selector.Begin(cardData.CanCastWithNoSecondaryTarget, origin.transform.position, targets);

            selector.OnSelect += delegate
            {
                // The chosen target is read from the board's current mouse target when the select
                // fires, not taken from the selector.
                CardTargetLocation secondaryLocation = OmgMain.Playground.Board.CurrentMouseTarget;
                // God locations are never accepted as secondary targets.
                if (secondaryLocation != null && secondaryLocation.IsPlayable && !secondaryLocation.IsGod)
                {
                    // Only a location from the validated list counts. If the card can be cast
                    // without a secondary target, any other playable non-god location plays it
                    // with no secondary target.
                    if (targets.Contains((CardTargetLocationPlayable)secondaryLocation))
                    {
                        PlayCard(cardView, fighter,
                            playableLocation, (CardTargetLocationPlayable)secondaryLocation);
                        // SetPlayed comes before DeferredAction, so the state is already marked
                        // played when the deferred action runs.
                        playingState.SetPlayed();
                        playingState.DeferredAction();
                        GameSingleton.Instance.OnSecondaryTargetEnd.SafeInvoke(cardView, location, secondaryLocation, playingState);
                        return;
                    }
                    else if (cardData.CanCastWithNoSecondaryTarget)
                    {
                        PlayCard(cardView, fighter, playableLocation, null);
                        playingState.SetPlayed();
                        playingState.DeferredAction();
                        GameSingleton.Instance.OnSecondaryTargetEnd.SafeInvoke(cardView, location, null, playingState);
                        return;
                    }
                }
                // Reached for a null, unplayable or god location, or for an unlisted location on a
                // card that requires a secondary target; the card is not played.
                Debug.LogWarningFormat("[MyTurnFrame] SecondaryTargetSelector sent OnSelect with an invalid location: {0}", secondaryLocation);
                playingState.DeferredAction();
                GameSingleton.Instance.OnSecondaryTargetEnd.SafeInvoke(cardView, location, null, playingState);

            };
            selector.OnCancel += delegate
            {
                playingState.DeferredAction();
                GameSingleton.Instance.OnSecondaryTargetEnd.SafeInvoke(cardView, location, null, playingState);
            };

            // Special display for Phorzerker card capacity
            if (card.TradingCard.CardDataAsset.Capacities.Contains(CardCapacity.Phorzerker))
            {
                // Cards with the Phorzerker capacity also mark every allied-god target cell with
                // an effect while the selector is open.
                var fxCells = OmgMain.CardTargetValidator.GetValidTargets(card, CastTarget.AlliedGod, playableLocation).ToArray();
                if (fxCells.Length > 0)
                {
                    // Only CardTargetCell entries get an effect. ToArray forces all effects to
                    // spawn now, since Select alone is lazy and would not run.
                    var fxs = fxCells.OfType<CardTargetCell>()
                        .Select(cell =>
                        {
                            FightObjectFx fx = UnityEngine.Object.Instantiate(OmgMain.MatchPrefabsFactory.PhorzerkerSecondaryTargetFx);
                            fx.transform.SetParent(OmgMain.Playground.InstantiationTransform, false);
                            fx.transform.position = OmgMain.Playground.Board.GetBoardCell(cell.Coords).transform.position;
                            fx.Spawn();
                            return fx;
                        }).ToArray();
                    Action fxDespawn = () =>
                    {
                        fxs.ForEach(fx => fx.Stop());
                    };
                    // Subscribed after the main handlers, so the effects stop after the select or
                    // cancel logic has run, on both paths.
                    selector.OnSelect += fxDespawn;
                    selector.OnCancel += fxDespawn;
                }
            }
        }

        /// <summary>
        /// True when the card has no secondary target option or can be cast without one.
        /// </summary>
        protected virtual bool IsSecondaryTargetOptionnal(CardData cardData)
        {
            return cardData.SecondaryTargetOption().IsEmpty
                   || cardData.CanCastWithNoSecondaryTarget;
        }

        /// <summary>
        /// Cheap checks run first. With withValidation false, only the location's own IsPlayable
        /// flag matters and the fighter and target-validator checks are skipped.
        /// </summary>
        public static bool IsPlayable(ICardInstance card, CardTargetLocation location, bool withValidation)
        {
            if (location == null)
                return false;

            if (!location.IsPlayable)
                return false;

            if (!withValidation)
                return true;

            if (!OmgMain.FightInfo.Allied.IsCardPlayable(card))
                return false;

            return OmgMain.CardTargetValidator.IsValid(card, location);
        }

        /// <summary>
        /// Only one pending card is tracked; a second play before the server answers replaces the
        /// reference.
        /// </summary>
        protected virtual void PlayCard(CardView cardView, Fighter fighter, CardTargetLocationPlayable location, CardTargetLocationPlayable secondaryLocation)
        {
            m_pendingPlayCard = cardView;
            cardView.IsBeingPlayed = true;

            PlayCardCmd(cardView.CardInstance.Id, location, secondaryLocation);

            GameSingleton.Instance.OnCardPlayed.SafeInvoke(cardView);
        }

        /// <summary>
        /// Ignores its arguments and always shows the generic invalid-move popup.
        /// </summary>
        protected virtual void PlayCardError(CardView cardView, Fighter fighter, CardTargetLocation location, CardTargetLocation secondaryLocation)
        {
            PopupInfoUI.DisplayInGameError(GameSingleton.GetText(i18nTextKey.INVALID_CARD_MOVE), 1.0f);
            return;
        }

        /// <summary>
        /// Shared by the end-of-turn click and the server's end-of-turn event; after this, the
        /// frame no longer handles drags or button clicks.
        /// </summary>
        private void DeactivatePlayerActions()
        {
            var selector = SecondaryTargetSelector.current;
            if (null != selector)
            {
                selector.Cancel();
            }
            FrontGameUI frontGameUI = OmgMain.FrontGameUI;
            frontGameUI.SetPlayCardEnable(false);
            frontGameUI.EndOfTurnButton.SetActive(false);
            RemoveAllListeners();
        }

        /// <summary>
        /// The action-point reserve hand view is optional, so it is only toggled when present.
        /// </summary>
        private void SetPlayerHandEnabled(bool value)
        {
            var frontGameUI = OmgMain.FrontGameUI;

            if (frontGameUI.AlliedInfo.PaReserveHandView != null)
            {
                frontGameUI.AlliedInfo.PaReserveHandView.SetDragEnabled(value, false);
            }

            frontGameUI.PlayerHandView.SetDragEnabled(value, false);
        }
        #region EVENT RECEPTION
        /// <summary>
        /// Clears the pending card and re-enables the hand dragging that PlayCardCmd disabled.
        /// </summary>
        private IEnumerator OnPlayCardSuccessEvent(omgpr.PlayCardSuccessEvent msg)
        {
            if (null != m_pendingPlayCard)
            {
                m_pendingPlayCard.IsBeingPlayed = false;
                m_pendingPlayCard = null;
            }

            SetPlayerHandEnabled(true);
            yield break;
        }

        /// <summary>
        /// The same server error text is logged and shown to the player, after the pending card
        /// goes back to the hand.
        /// </summary>
        private IEnumerator OnPlayCardErrorEvent(omgpr.CommandErrorEvent msg)
        {
            Debug.LogErrorFormat("CommandErrorEvent={0}", AppErrors.GetMessage(msg.Error.ToGuid()));

            PutPendingCardIntoHand();
            SetPlayerHandEnabled(true);
            PopupInfoUI.DisplayInGameError(AppErrors.GetMessage(msg.Error.ToGuid()), 1.0f);

            yield break;
        }

        /// <summary>
        /// Gives the same result as an end-of-turn click, except that no command is sent and the
        /// pending card is returned first.
        /// </summary>
        private IEnumerator OnEndOfTurnEvent(omgpr.EndOfTurnEvent msg)
        {
            PutPendingCardIntoHand();
            DeactivatePlayerActions();

            yield break;
        }

        /// <summary>
        /// No-op when nothing is pending. Clearing the reference afterwards stops a later error,
        /// end-of-turn or disconnect from returning the card twice.
        /// </summary>
        private void PutPendingCardIntoHand()
        {
            if (null == m_pendingPlayCard)
            {
                return;
            }

            if (PlayerPreferences.UseMobileUI)
            {
                Debug.Break();
                Debug.LogWarning("crashdhsbfdjhsdbfsql");
            }
            else
            {
                OmgMain.Playground.Board.AllyGodView.OnCardCancelled(m_pendingPlayCard);
            }

            OmgMain.FrontGameUI.PlayerHandView.CancelPendingPlayCard(m_pendingPlayCard);

            m_pendingPlayCard = null;
        }

        private IEnumerator OnWarnEndOfTurnEvent(omgpr.WarnEndOfTurnEvent msg)
        {
            // The server sends milliseconds and the countdown takes seconds, e.g. 15000 becomes
            // 15.0.
            OmgMain.FrontGameUI.StartCountdown(msg.TimeRemainingMs / 1000.0f, msg.TurnDurationMs / 1000.0f);
            yield break;
        }
        #endregion
        /// <summary>
        /// Only a disconnect is handled: any open selector is cancelled and the pending card
        /// returns to the hand.
        /// </summary>
        private void OnConnectionStateChanged(ConnectionStatus status)
        {
            if (status == ConnectionStatus.Disconnected)
            {
                var selector = SecondaryTargetSelector.current;
                if (null != selector)
                {
                    selector.Cancel();
                }
                PutPendingCardIntoHand();
            }
        }
        /// <summary>
        /// The end-of-turn command has no fields.
        /// </summary>
        private void EndOfTurnCmd()
        {
            omgpr.EndOfTurnCmd cmd = omgpr.EndOfTurnCmd.CreateBuilder().Build();
            m_connection.Send(cmd, OmgServerConnection.GAME_SERVICE_ID, false);
        }

        private void PlayPaReserveCmd()
        {
            omgpr.UseAPReserveCmd.Builder builder = omgpr.UseAPReserveCmd.CreateBuilder();
            m_connection.Send(builder.Build(), OmgServerConnection.GAME_SERVICE_ID, false);
        }


        /// <summary>
        /// The secondary location is only set when one was chosen. Hand dragging is disabled right
        /// after sending and stays off until a success or error event.
        /// </summary>
        private void PlayCardCmd(CardInstanceId cardId, CardTargetLocationPlayable location, CardTargetLocationPlayable secondaryTarget)
        {
            omgpr.PlayCardCmd.Builder builder = omgpr.PlayCardCmd.CreateBuilder()
                .SetCardId(cardId.Value)
                .SetLocation(location.ToProto());

            if (secondaryTarget != null)
                builder.SetSecondaryLocation(secondaryTarget.ToProto());

            m_connection.Send(builder.Build(), OmgServerConnection.GAME_SERVICE_ID, false);
            SetPlayerHandEnabled(false);
        }

        /// <summary>
        /// Null whenever no played card is waiting for the server's answer.
        /// </summary>
        private CardView m_pendingPlayCard = null;

    }
}
