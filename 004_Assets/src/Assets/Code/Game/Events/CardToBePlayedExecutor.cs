/*
 * Shows a card being played before its effects land. Execute awaits OnBeforePlayed handlers and
 * swaps the event's trading card id for the one to display. Unless the match is reconnecting, it
 * resolves target coordinates and the player's avatar, then runs the player or opponent play path.
 * Each path fetches the card's hand view, fills in the trading card when the view lacks one, and
 * pushes a ScriptContextCardToBePlayed onto the ContextStack. It may preview a spell, then runs
 * the card's play script through PlayCardCoroutine before unloading spell models. OnAfterPlayed
 * handlers and the base executor run last.
 */
using System;
using System.Collections;
using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events.GameEventData.Types;
using Assets.Code.Game.Main;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    /// <summary>
    /// One shared instance is reached through Instance. The two events let other code await
    /// coroutines around the card being played.
    /// </summary>
    public class CardToBePlayedExecutor : EventExecutor<CardToBePlayedEvent>
    {
        private static readonly CardToBePlayedExecutor m_instance = new CardToBePlayedExecutor();
        public static CardToBePlayedExecutor Instance
        {
            get { return m_instance; }
        }

        /// <summary>
        /// Started on GameSingleton and awaited, and raised even during reconnection.
        /// </summary>
        public event Func<CardToBePlayedEvent, IEnumerator> OnBeforePlayed;

        public event Func<CardToBePlayedEvent, IEnumerator> OnAfterPlayed;

        /// <summary>
        /// Seconds of real time a mobile spell preview stays up unless the screen is pressed. For
        /// example, a press after 0.5 s clears it at once.
        /// </summary>
        private const float MinimumShowCardDuration = 2f;

        protected override ScriptContext CreateScriptContext(CardToBePlayedEvent evt)
        {
            return new ScriptContext(evt);
        }

        protected override IEnumerator Execute(CardToBePlayedEvent evt, GameEvent parent)
        {
            if (OnBeforePlayed != null)
                yield return GameSingleton.Instance.StartCoroutine(RunHandlers(OnBeforePlayed, evt));

            FightSide playingSide = OmgMain.FightInfo.GetSide(evt.ConcernedFighter);

            // The display id is written back into the event, so both play paths and any later
            // reader of this event see it.
            evt.TradingCardId = OmgMain.MatchPrefabsFactory.getTradingCardIdToDisplay(playingSide, (com.pelnerix.omg.data.TradingCardId)evt.TradingCardId).Value;

            // During reconnection no card is shown or animated; only the handlers and the base
            // executor run.
            if (!ScriptManager.Reconnection)
            {
                // Grab cell coord if any
                Coords? coords = GetCoords(evt.Location, playingSide);
                Vector3? secondaryCoords = GetSecondaryCellCoord(evt, playingSide);

                GodViewBase godView;
                if (PlayerPreferences.UseMobileUI)
                    godView = OmgMain.FrontGameUI.GetAvatar(evt.ConcernedFighter);
                else
                    godView = OmgMain.Playground.GetAvatar(evt.ConcernedFighter);

                // Depending on which player is playing, the reference is different
                if (playingSide == FightSide.Opponent)
                    yield return OpponentPlayCard(evt, coords, godView, secondaryCoords);
                else
                    yield return PlayerPlayCard(evt, coords, godView, secondaryCoords);
            }

            if (OnAfterPlayed != null)
                yield return GameSingleton.Instance.StartCoroutine(RunHandlers(OnAfterPlayed, evt));

            yield return base.Execute(evt, parent);
        }

        /// <summary>
        /// When the card is not in the local hand view, the coroutine ends without pushing a
        /// context or running a script.
        /// </summary>
        private IEnumerator PlayerPlayCard(CardToBePlayedEvent evt, Coords? coords, GodViewBase godView, Vector3? secondaryCoords)
        {
            CardView playedCard = OmgMain.FrontGameUI.PlayerHandView.GetCardView(evt.Card);
            if (null == playedCard)
                yield break;

            // A view holding an unknown instance is given the revealed card when the event carries
            // a non-zero id.
            if (!playedCard.CardInstance.HasTradingCard && evt.TradingCardId != 0)
            {
                TradingCardAsset tradingCardAsset = GameSingleton.Instance.GetTradingCard((com.pelnerix.omg.data.TradingCardId)evt.TradingCardId);
                CardInstance cardInstance = new CardInstance(evt.Card, tradingCardAsset);
                Fighter fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedFighter);
                playedCard.SetCardInstance(cardInstance, fighter);
            }

            ScriptContextCardToBePlayed context;
            // The on-cell variant carries the target cell as a vector; without coordinates the
            // plain variant is used.
            if (null == coords)
            {
                context = new ScriptContextCardToBePlayed(evt, playedCard, godView, secondaryCoords);
            }
            else
            {
                context = new ScriptContextCardToBePlayedOnCell(evt, playedCard, godView, coords.Value.ToVector(), secondaryCoords);
            }

            GameEventLogicExecutor.ContextStack.Push(context, evt);

            bool isSpectator = OmgMain.FightInfo.IsSpectator;
            // A player's hand card is hidden at once. A spectator's stays active and, for spells,
            // is followed by the preview below.
            if (!isSpectator)
                playedCard.gameObject.SetActive(false);

            if (playedCard.CardInstance.HasTradingCard && playedCard.TradingCard != null && playedCard.TradingCard.CardType == com.pelnerix.omg.data.CardType.Spell && isSpectator)
            {
                yield return StartPlayedSpellPreview(evt, (CardInstance)playedCard.CardInstance, OmgMain.FightInfo.Allied, true);
            }

            // ClearSpellDefinition runs only after the play script has finished, so the model
            // stays loaded for the whole script.
            yield return PlayCardCoroutine(context);
            ClearSpellDefinition(playedCard);
        }

        /// <summary>
        /// Unlike the player path, any known asset triggers the check of the hand view, and every
        /// revealed spell is previewed.
        /// </summary>
        private IEnumerator OpponentPlayCard(CardToBePlayedEvent evt, Coords? coords, GodViewBase godView, Vector3? secondaryCoords)
        {
            HandView opponentHand = OmgMain.FrontGameUI.OpponentHandView;
            CardView playedCard = opponentHand.GetCardView(evt.Card);
            if (null == playedCard)
                yield break;

            TradingCardAsset tradingCardAsset = GameSingleton.Instance.GetTradingCard((com.pelnerix.omg.data.TradingCardId)evt.TradingCardId);
            if (null != tradingCardAsset)
            {
                ICardInstance playedCardInstance = playedCard.CardInstance;
                if (!playedCardInstance.HasTradingCard)
                {
                    // card in hand is missing trading card information (most probably played with total trust)
                    // fix it
                    OpponentFighter opponent = OmgMain.FightInfo.Opponent;
                    CardInstance cardInstance = new CardInstance(evt.Card, tradingCardAsset);
                    // A matching card type reuses the view. Otherwise a new view with the
                    // opponent's card back replaces the old one in the hand.
                    if (playedCardInstance.CardType == tradingCardAsset.CardType)
                    {
                        playedCard.SetCardInstance(cardInstance, opponent);
                    }
                    else // card types don't match, create a new view
                    {
                        playedCard = OmgMain.PrefabFactory.CreateCardView(cardInstance, opponent);
                        playedCard.SetCardBack(opponent.Customisations.cardBack);

                        opponentHand.ReplaceCard(evt.Card, playedCard);
                    }
                }
            }

            // instantiate context
            ScriptContextCardToBePlayed context;
            if (null == coords)
            {
                context = new ScriptContextCardToBePlayed(evt, playedCard, godView, secondaryCoords);
            }
            else
            {
                context = new ScriptContextCardToBePlayedOnCell(evt, playedCard, godView, coords.Value.ToVector(), secondaryCoords);
            }
            GameEventLogicExecutor.ContextStack.Push(context, evt);

            // play a preview of the spell
            if (tradingCardAsset != null && tradingCardAsset.CardType == com.pelnerix.omg.data.CardType.Spell)
                yield return StartPlayedSpellPreview(evt, (CardInstance)playedCard.CardInstance, OmgMain.FightInfo.Opponent, false);

            // play card launching all tasks and complete before card is actually place
            yield return PlayCardCoroutine(context);
            ClearSpellDefinition(playedCard);
        }

        /// <summary>
        /// A still-hidden card without a trading card has nothing to play and is skipped.
        /// </summary>
        private IEnumerator PlayCardCoroutine(ScriptContextCardToBePlayed context)
        {
            TradingCardAsset tradingCard = context.cardView.CardInstance.HasTradingCard ? context.cardView.TradingCard : null;
            if (tradingCard == null)
                yield break;
            // The model definition is loaded on demand before the play script runs;
            // ClearSpellDefinition unloads it again for spells.
            CardDataAsset cardData = tradingCard.CardDataAsset;

            // load the card's assets
            if (cardData.ModelDefinition == null)
                yield return cardData.LoadModelDefinition();

            // animate card placement
            ScriptSequence script = cardData.CardPlayScript;
            if (script != null)
                // Execute Play Card Script & Wait
                yield return OmgMain.ScriptManager.ExecuteScript(script, context);
            // End of the CardToBePlayed event
        }

        private IEnumerator StartPlayedSpellPreview(CardToBePlayedEvent evt, CardInstance cardInstance, Fighter fighter, bool isMine)
        {
            if (PlayerPreferences.UseMobileUI)
            {
                yield return OmgMain.MatchTooltipFactory.DisplayPlayedSpellPreview(cardInstance, fighter, isMine);

                // The wait uses realtimeSinceStartup, so the time scale does not shorten it. The
                // input is checked once per frame, and a press on screen 0 ends the wait early.
                // Without an InputsManager the full duration is waited.
                float timerStart = Time.realtimeSinceStartup;
                while (Time.realtimeSinceStartup - timerStart < MinimumShowCardDuration)
                {
                    if (InputsManager.Instance != null)
                    {
                        if (InputsManager.Instance.InputScreen0.OnDown)
                            break;
                        yield return new WaitForEndOfFrame();
                    }
                    else
                    {
                        yield return new WaitForEndOfFrame();
                    }
                }
                yield return OmgMain.MatchTooltipFactory.ClearPlayedSpellPreview();
            }
            else
            {
                // On desktop the preview stays up until the card-moved event of the spell
                // finishes, when the one-shot callback clears it.
                ExecutionCallback callback = new ExecutionCallback();
                callback.mode = ExecutionCallback.Mode.Once;
                callback.function = StopPlayedSpellPreview;
                // The callback is registered before the preview is displayed. Mode.Once limits the
                // clear to a single CARD_MOVED after this event.
                GameEventLogicExecutor.Current.AddPostExecutionCallback(evt, Pelnerix.OMG.Games.Events.GameEventData.Types.EventType.CARD_MOVED, callback);

                // Then display played card display
                yield return OmgMain.MatchTooltipFactory.DisplayPlayedSpellPreview(cardInstance, fighter, isMine);
            }

        }

        /// <summary>
        /// Starts the clear on GameSingleton and returns at once, so the callback does not wait for
        /// the preview to close.
        /// </summary>
        private IEnumerator StopPlayedSpellPreview(GameEvent trigger)
        {
            GameSingleton.Instance.StartCoroutine(OmgMain.MatchTooltipFactory.ClearPlayedSpellPreview());
            yield break;
        }

        /// <summary>
        /// Only spells are unloaded; other card types keep the model definition that
        /// PlayCardCoroutine loaded.
        /// </summary>
        private static void ClearSpellDefinition(CardView playedCard)
        {
            // Don't clear if called from sim
            if (com.pelnerix.omg.bundle.AssetBundleManager.simulationMode == true)
                return;

            if (playedCard.CardInstance.HasTradingCard && playedCard.TradingCard != null && playedCard.TradingCard.CardType == com.pelnerix.omg.data.CardType.Spell)
                playedCard.TradingCard.CardDataAsset.UnloadModelDefinition();
        }

        /// <summary>
        /// A full cell wins. A row index alone is paired with the column
        /// BoardHelper.GetInFrontOfDofusColumn gives for the playing side, and a column index alone
        /// with that side's first row. With none of these, null means there is no target cell.
        /// </summary>
        private static Coords? GetCoords(Location location, FightSide playingSide)
        {
            if (location.HasCell)
            {
                return new Coords(location.Cell.X, location.Cell.Y);
            }
            else if (location.HasRowIndex)
            {
                int column = BoardHelper.GetInFrontOfDofusColumn(playingSide == FightSide.Allied);
                return new Coords(column, location.RowIndex);
            }
            else if (location.HasColumnIndex)
            {
                int row = BoardHelper.GetFirstRow(playingSide == FightSide.Allied);
                return new Coords(location.ColumnIndex, row);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null when the event has no secondary location or that location resolves to no
        /// coordinates.
        /// </summary>
        private static Vector3? GetSecondaryCellCoord(CardToBePlayedEvent evt, FightSide playingSide)
        {
            if (evt.SecondaryLocation == null)
                return null;

            Coords? secondaryCoords = GetCoords(evt.SecondaryLocation, playingSide);
            if (secondaryCoords == null)
                return null;

            return secondaryCoords.Value.ToVector();
        }

    }
}
