/*
 * Reflects a card moving between locations, both in the fight bookkeeping and on the board.
 * ExecuteImmediate first rewrites the event's from and to locations from the local player's point
 * of view with RelativeToMe. It then updates hand, graveyard and deck counts in OmgMain.FightInfo
 * and refreshes card costs. The Execute coroutine awaits OnBeforeMove handlers, then obtains or
 * builds a CardView for the source. It runs an optional from→to card script and the move
 * animation, updates the destination hand or pile, and awaits OnAfterMove handlers before the base
 * executor. Views it creates are pushed onto the event's context stack and start inactive.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    /// <summary>
    /// One shared instance is reached through Instance. OnBeforeMove and OnAfterMove let other code
    /// await coroutines around each move that Execute handles.
    /// </summary>
    public class CardMovedExecutor : EventExecutor<CardMovedEvent>
    {
        private static readonly CardMovedExecutor m_instance = new CardMovedExecutor();
        public static CardMovedExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        /// <summary>
        /// Awaited through RunHandlers before the card view is picked. It is not raised when the
        /// parent event is a CardFusionEvent.
        /// </summary>
        public event Func<CardMovedEvent, IEnumerator> OnBeforeMove;

        /// <summary>
        /// Awaited after the destination hand or pile is updated. It is skipped when Execute stops
        /// early on a fusion parent or on an unhandled location.
        /// </summary>
        public event Func<CardMovedEvent, IEnumerator> OnAfterMove;

        /// <summary>
        /// Updates the bookkeeping without animation. Both ends are first made relative to the
        /// local player, so a move the opponent calls "own hand" lands in the OpponentHand case
        /// here. Hands and graveyards are tracked by card instance id, while piles only keep a
        /// count, which is why the pile cases just step deckCardCount. Playground and Nowhere match
        /// no case and change no data. When both ends are equal, nothing is updated or refreshed,
        /// but the base call still runs.
        /// </summary>
        protected override void ExecuteImmediate(CardMovedEvent evt, GameEvent parent)
        {
            com.pelnerix.omg.data.CardLocation oldLocation = RelativeToMe((com.pelnerix.omg.data.CardLocation)evt.CardLocationFrom, evt.ConcernedFighter);
            com.pelnerix.omg.data.CardLocation newLocation = RelativeToMe((com.pelnerix.omg.data.CardLocation)evt.CardLocationTo, evt.ConcernedFighter);
            if (oldLocation != newLocation)
            {
                FightInfo fightInfo = OmgMain.FightInfo;
                // Removal comes before addition. For example, OwnHand→OwnGraveyard takes the id
                // out of the allied hand and then adds it to the allied graveyard.
                switch (oldLocation)
                {
                    case CardLocation.OwnHand: fightInfo.Allied.RemoveCardInstanceIdFromHand(evt.Card); break;
                    case CardLocation.OwnPile: --fightInfo.Allied.deckCardCount; break;
                    case CardLocation.OwnGraveyard: fightInfo.Allied.RemoveCardInstanceIdFromGraveyard(evt.Card); break;
                    case CardLocation.OpponentHand: fightInfo.Opponent.RemoveCardInstanceIdFromHand(evt.Card); break;
                    case CardLocation.OpponentPile: --fightInfo.Opponent.deckCardCount; break;
                    case CardLocation.OpponentGraveyard: fightInfo.Opponent.RemoveCardInstanceIdFromGraveyard(evt.Card); break;
                }

                switch (newLocation)
                {
                    case CardLocation.OwnHand: fightInfo.Allied.AddCardInstanceIdToHand(evt.Card); break;
                    case CardLocation.OwnPile: ++fightInfo.Allied.deckCardCount; break;
                    case CardLocation.OwnGraveyard: fightInfo.Allied.AddCardInstanceIdToGraveyard(evt.Card); break;
                    case CardLocation.OpponentHand: fightInfo.Opponent.AddCardInstanceIdToHand(evt.Card); break;
                    case CardLocation.OpponentPile: ++fightInfo.Opponent.deckCardCount; break;
                    case CardLocation.OpponentGraveyard: fightInfo.Opponent.AddCardInstanceIdToGraveyard(evt.Card); break;
                }

                // With DiscardFromGraveyardAsApCost on the local fighter a graveyard change alters action points, so
                // those are refreshed instead of only secondary costs.
                if (((newLocation == CardLocation.OwnGraveyard) || (oldLocation == CardLocation.OwnGraveyard)) &&
                    (fightInfo.Allied.HasProperty(SummonProperty.DiscardFromGraveyardAsApCost)))
                {
                    OmgMain.FrontGameUI.RefreshCardsActionPoints(fightInfo.GetSide(evt.ConcernedFighter));
                }
                else
                {
                    // Every other move refreshes only the secondary costs of the concerned
                    // fighter's side.
                    OmgMain.FrontGameUI.RefreshCardsSecondaryCosts(fightInfo.GetSide(evt.ConcernedFighter));
                }
            }

            base.ExecuteImmediate(evt, parent);
        }

        /// <summary>
        /// When the card leaves a hand, the context carries that hand's existing CardView, so
        /// scripts can target the visible card. Other sources get a plain context here; for them,
        /// CreateCardView pushes a view context itself once Execute builds the view.
        /// </summary>
        protected override ScriptContext CreateScriptContext(CardMovedEvent evt)
        {
            CardLocation from = RelativeToMe((CardLocation)evt.CardLocationFrom, evt.ConcernedFighter);
            switch (from)
            {
                case CardLocation.OwnHand: return new ScriptContextCardView(evt, OmgMain.FrontGameUI.PlayerHandView.GetCardView(evt.Card));
                case CardLocation.OpponentHand: return new ScriptContextCardView(evt, OmgMain.FrontGameUI.OpponentHandView.GetCardView(evt.Card));
                default: return new ScriptContext(evt);
            }
        }

        protected override IEnumerator Execute(CardMovedEvent evt, GameEvent eventParent)
        {
            // A move whose parent is a CardFusionEvent does nothing here. No handlers, animation
            // or pile update run, and base.Execute is not reached.
            if (eventParent is CardFusionEvent)
                yield break;

            CardLocation from = RelativeToMe((CardLocation)evt.CardLocationFrom, evt.ConcernedFighter);
            CardLocation to = RelativeToMe((CardLocation)evt.CardLocationTo, evt.ConcernedFighter);
            // The sides decide the fallback owner and the card-back change further down.
            // Playground and Nowhere both give AlliedOrOpponent.
            FightSide fromSide = GetSide(from);
            FightSide toSide = GetSide(to);

            if (OnBeforeMove != null)
                yield return RunHandlers(OnBeforeMove, evt);

            FightInfo fightInfo = OmgMain.FightInfo;
            FrontGameUI frontGameUI = OmgMain.FrontGameUI;
            Fighter fighter = fightInfo.GetFighter(evt.ConcernedFighter);

            CardView cardView = null;
            Fighter cardViewOwner = null;
            // A zero TradingCard yields no asset, so any view built from it uses an
            // UnknownCardInstance.
            TradingCardAsset asset = (evt.TradingCard == 0) ? null : GameSingleton.Instance.GetTradingCard((com.pelnerix.omg.data.TradingCardId)evt.TradingCard);

            // Hand sources reuse the view already in the hand; every other source builds a new
            // inactive view. Graveyard sources remove the card from fighter data and the graveyard
            // UI before the view is built. Deck sources only redraw the pile from deckCardCount.
            switch (from)
            {
                case CardLocation.Playground:
                    {
                        cardView = CreateCardView(evt, asset, fighter);
                        cardViewOwner = fighter;
                        break;
                    }
                case CardLocation.OwnHand:
                    {
                        cardView = frontGameUI.PlayerHandView.GetCardView(evt.Card);
                        cardViewOwner = fightInfo.Allied;
                        break;
                    }
                case CardLocation.OwnPile:
                    {
                        // Only redraws the deck pile from deckCardCount; the count itself is
                        // decremented in ExecuteImmediate.
                        RemoveCardFromDeck(FightSide.Allied);
                        cardView = GetCardFromDeck(evt, fightInfo.Allied, asset);
                        cardViewOwner = fightInfo.Allied;
                        break;
                    }
                case CardLocation.OwnGraveyard:
                    {
                        RemoveCardFromGraveyard(FightSide.Allied, evt.Card);
                        cardView = CreateCardView(evt, asset, fightInfo.Allied);
                        cardViewOwner = fightInfo.Allied;
                        break;
                    }
                case CardLocation.OpponentHand:
                    {
                        cardView = frontGameUI.OpponentHandView.GetCardView(evt.Card);
                        cardViewOwner = fightInfo.Opponent;
                        break;
                    }
                case CardLocation.OpponentPile:
                    {
                        RemoveCardFromDeck(FightSide.Opponent);
                        cardView = GetCardFromDeck(evt, fightInfo.Opponent, asset);
                        cardViewOwner = fightInfo.Opponent;
                        break;
                    }
                case CardLocation.OpponentGraveyard:
                    {
                        RemoveCardFromGraveyard(FightSide.Opponent, evt.Card);
                        cardView = CreateCardView(evt, asset, fightInfo.Opponent);
                        cardViewOwner = fightInfo.Opponent;
                        break;
                    }
                case CardLocation.Nowhere:
                    {
                        cardView = CreateCardView(evt, asset, fighter);
                        cardViewOwner = fighter;
                        break;
                    }
                // An unexpected source logs an error and ends the coroutine after OnBeforeMove has
                // already run. OnAfterMove and base.Execute are skipped.
                default:
                    {
                        UnityEngine.Debug.LogErrorFormat("CardMovedExecutor: Unhandled 'from' CardLocation value: {0}", from);
                        yield break;
                    }
            }

            // Reached, for example, when a hand view has no CardView for this instance id. A
            // replacement view is built so the move still has a card to animate. It is owned by
            // the fighter of the source side, or by the concerned fighter when the source has no
            // side.
            if (null == cardView)
            {
                UnityEngine.Debug.LogErrorFormat("CardMovedExecutor: could not retrieve a valid CardView for movement from: {0} to: {1}, CardInstanceId: {2}", from, to, evt.Card);

                switch (fromSide)
                {
                    case FightSide.Allied: cardViewOwner = fightInfo.Allied; break;
                    case FightSide.Opponent: cardViewOwner = fightInfo.Opponent; break;
                    default: cardViewOwner = fighter; break;
                }

                cardView = CreateCardView(evt, asset, cardViewOwner);
            }
            else // cardView was retrieved from pre-made view
            {
                // A reused view may hold an instance without a trading card. If the card type
                // matches, the view just gets a new CardInstance with the same id. Otherwise a
                // fresh view is built and put in place of the old one in the opponent hand view.
                if (null != asset) // we have a trading card definition
                {
                    ICardInstance existingCardInstance = cardView.CardInstance;
                    if (!existingCardInstance.HasTradingCard) // the existing instance is unknown
                    {
                        if (existingCardInstance.CardType == asset.CardType) // we can keep the same view with the new instance
                        {
                            CardInstance ci = new CardInstance(existingCardInstance.Id, asset);
                            cardView.SetCardInstance(ci, cardViewOwner);
                        }
                        else // the card types don't match, we have to replace the card view
                        {
                            cardView = CreateCardView(evt, asset, cardViewOwner);
                            frontGameUI.OpponentHandView.ReplaceCard(existingCardInstance.Id, cardView);
                        }
                    }
                }
            }

            // The parameter decides whether this move is animated and whether the card leads a
            // group. Only a group's first card runs the from→to card script.
            CardAnimationParameter animParam = new CardAnimationParameter(cardView, from, to);
            animParam.CreateContext(evt, eventParent);
            animParam.Compute(evt);

            if (animParam.DoAnimation && animParam.CardIsFirstOfAGroup)
            {
                ScriptSequence cardScript = OmgMain.CardScriptDictionary.Get(from, to);
                if (null != cardScript)
                {
                    // The context is looked up on the ContextStack by event rather than built
                    // here.
                    ScriptContext cardScriptContext = GameEventLogicExecutor.ContextStack.Get<ScriptContext>(evt);

                    // execute script and wait for its end
                    yield return OmgMain.ScriptManager.ExecuteScript(cardScript, cardScriptContext);
                }
            }

            // The move is awaited for every handled source; DoAnimation only gates the card script
            // above.
            yield return frontGameUI.CardAnimationController.ExecuteMoveCard(animParam);

            if (null != cardView)
            {
                // the card back only changes when the card goes to the other side
                if (fromSide != toSide)
                {
                    // A card crossing sides into a hand takes the receiving fighter's card back
                    // unless its view already belongs to that fighter. For example, an
                    // opponent-owned view moved into OwnHand switches to the allied back; a card
                    // crossing into a pile or graveyard keeps its back.
                    switch (toSide)
                    {
                        case FightSide.Allied:
                            if (to == CardLocation.OwnHand)
                            {
                                if (cardViewOwner != fightInfo.Allied)
                                    yield return cardView.ChangeCardBack(fightInfo.Allied.Customisations.cardBack);
                            }
                            break;
                        case FightSide.Opponent:
                            if (to == CardLocation.OpponentHand)
                            {
                                if (cardViewOwner != fightInfo.Opponent)
                                    yield return cardView.ChangeCardBack(fightInfo.Opponent.Customisations.cardBack);
                            }
                            break;
                    }
                }
            }

            // Destination updates happen after the animation has been awaited.
            switch (to)
            {
                case CardLocation.Playground:
                    break;
                case CardLocation.OwnHand:
                    {
                        // A hand destination clears the view's removal mark and refreshes whether
                        // the card can be used on that side.
                        cardView.CancelRemovalMark();
                        OmgMain.FrontGameUI.RefreshUsability(FightSide.Allied, cardView);
                        break;
                    }
                case CardLocation.OwnPile:
                    {
                        // A deck destination only redraws the pile; the count is raised in
                        // ExecuteImmediate.
                        AddCardToDeck(FightSide.Allied);
                        break;
                    }
                case CardLocation.OwnGraveyard:
                    {
                        // A graveyard destination adds the view's instance to fighter data and to
                        // the graveyard UI at the index the fighter returns.
                        AddCardToGraveyard(FightSide.Allied, cardView.CardInstance);
                        break;
                    }
                case CardLocation.OpponentHand:
                    {
                        cardView.CancelRemovalMark();
                        OmgMain.FrontGameUI.RefreshUsability(FightSide.Opponent, cardView);
                        break;
                    }
                case CardLocation.OpponentPile:
                    {
                        AddCardToDeck(FightSide.Opponent);
                        break;
                    }
                case CardLocation.OpponentGraveyard:
                    {
                        AddCardToGraveyard(FightSide.Opponent, cardView.CardInstance);
                        break;
                    }
                case CardLocation.Nowhere:
                    break;
                // An unexpected destination logs an error and stops after the animation has
                // already run. OnAfterMove and base.Execute are skipped.
                default:
                    {
                        UnityEngine.Debug.LogErrorFormat("CardMovedExecutor: Unhandled 'to' CardLocation value: {0}", to);
                        yield break;
                    }
            }

            if (OnAfterMove != null)
                yield return RunHandlers(OnAfterMove, evt);

            yield return base.Execute(evt, eventParent);
        }

        /// <summary>
        /// Event locations are worded from the concerned fighter's side. When that fighter's side
        /// is the local one, the value comes back unchanged. Otherwise each Own/Opponent hand, pile
        /// and graveyard value is swapped; for example, OwnPile for the other fighter becomes
        /// OpponentPile. Playground, Nowhere and any other value are returned as they are.
        /// </summary>
        public static CardLocation RelativeToMe(CardLocation cardLocation, int concernedFighter)
        {
            switch (cardLocation)
            {
                case CardLocation.OwnGraveyard: return (FightSideExtension.IsMine(OmgMain.FightInfo.GetSide(concernedFighter))) ? CardLocation.OwnGraveyard : CardLocation.OpponentGraveyard;
                case CardLocation.OpponentHand: return (FightSideExtension.IsMine(OmgMain.FightInfo.GetSide(concernedFighter))) ? CardLocation.OpponentHand : CardLocation.OwnHand;
                case CardLocation.OpponentPile: return (FightSideExtension.IsMine(OmgMain.FightInfo.GetSide(concernedFighter))) ? CardLocation.OpponentPile : CardLocation.OwnPile;
                case CardLocation.OpponentGraveyard: return (FightSideExtension.IsMine(OmgMain.FightInfo.GetSide(concernedFighter))) ? CardLocation.OpponentGraveyard : CardLocation.OwnGraveyard;
                case CardLocation.OwnHand: return (FightSideExtension.IsMine(OmgMain.FightInfo.GetSide(concernedFighter))) ? CardLocation.OwnHand : CardLocation.OpponentHand;
                case CardLocation.OwnPile: return (FightSideExtension.IsMine(OmgMain.FightInfo.GetSide(concernedFighter))) ? CardLocation.OwnPile : CardLocation.OpponentPile;
            }

            return cardLocation;
        }

        /// <summary>
        /// Expects a location already made relative by RelativeToMe. Anything that is not a hand,
        /// pile or graveyard gives AlliedOrOpponent.
        /// </summary>
        private static FightSide GetSide(CardLocation cardLocation)
        {
            switch (cardLocation)
            {
                case CardLocation.OwnPile:
                case CardLocation.OwnHand:
                case CardLocation.OwnGraveyard:
                    return FightSide.Allied;
                case CardLocation.OpponentPile:
                case CardLocation.OpponentHand:
                case CardLocation.OpponentGraveyard:
                    return FightSide.Opponent;
            }

            return FightSide.AlliedOrOpponent;
        }

        /// <summary>
        /// Builds a view carrying the owner's card back. It is registered on the ContextStack for
        /// the event and returned inactive, so it stays hidden until something activates it.
        /// </summary>
        public static CardView CreateCardView(CardMovedEvent evt, ICardInstance cardInstance, Fighter owner)
        {
            CardView cardView = OmgMain.PrefabFactory.CreateCardView(cardInstance, owner);
            cardView.SetCardBack(owner.Customisations.cardBack);

            // we need a context here because all created CardViews are linked to the event (to make sure they are deleted at the end of the event, etc)
            ScriptContextCardView context = new ScriptContextCardView(evt, cardView);
            GameEventLogicExecutor.ContextStack.Push(context, evt);

            cardView.gameObject.SetActive(false);
            return cardView;
        }

        /// <summary>
        /// Uses a revealed CardInstance when the asset is known and an UnknownCardInstance
        /// otherwise. Both keep evt.Card as the instance id.
        /// </summary>
        public static CardView CreateCardView(CardMovedEvent evt, TradingCardAsset tradingCard, Fighter owner)
        {
            ICardInstance cardInstance;
            if (null != tradingCard)
            {
                cardInstance = new CardInstance(evt.Card, tradingCard);
            }
            else
            {
                cardInstance = new UnknownCardInstance(evt.Card);
            }

            return CreateCardView(evt, cardInstance, owner);
        }

        /// <summary>
        /// Prefers the instance the fighter already tracks in its deck, filling in the trading card
        /// when that copy lacks one. Without a deck copy it builds from the asset, and without an
        /// asset it falls back to an unknown card. Every branch returns a new inactive view from
        /// CreateCardView.
        /// </summary>
        private static CardView GetCardFromDeck(CardMovedEvent evt, Fighter owner, TradingCardAsset tradingCard)
        {
            ICardInstance cardInstance = owner.GetCardFromDeck(evt.Card);
            if (cardInstance != null)
            {
                if (cardInstance.HasTradingCard == false && null != tradingCard)
                {
                    cardInstance = new CardInstance(cardInstance.Id, tradingCard);
                }

                return CreateCardView(evt, cardInstance, owner);
            }

            if (null != tradingCard)
            {
                cardInstance = new CardInstance(evt.Card, tradingCard);
                return CreateCardView(evt, cardInstance, owner);
            }

            UnknownCardInstance unknownCard = new UnknownCardInstance(evt.Card);
            return CreateCardView(evt, unknownCard, owner);
        }

        /// <summary>
        /// Changes the data first, then redraws the pile count, then inserts the UI entry at the
        /// index the fighter returned, so the UI position follows the data position.
        /// </summary>
        public static void AddCardToGraveyard(FightSide side, ICardInstance cardInstance)
        {
            int index = OmgMain.FightInfo.GetFighter(side).AddCardToGraveyard(cardInstance);
            RefreshPileView(side, BoardPile.PileType.Graveyard);
            OmgMain.FrontGameUI.AddGraveyardCard(side, cardInstance, index);
        }

        /// <summary>
        /// Mirrors AddCardToGraveyard. It removes the instance id from data, redraws the count,
        /// then removes the UI entry.
        /// </summary>
        private static void RemoveCardFromGraveyard(FightSide side, int cardInstanceId)
        {
            OmgMain.FightInfo.GetFighter(side).RemoveCardFromGraveyard(cardInstanceId);
            RefreshPileView(side, BoardPile.PileType.Graveyard);
            OmgMain.FrontGameUI.RemoveGraveyardCard(side, cardInstanceId);
        }

        /// <summary>
        /// Both deck helpers only redraw the pile from deckCardCount; neither changes the count.
        /// </summary>
        private static void AddCardToDeck(FightSide side)
        {
            RefreshPileView(side, BoardPile.PileType.Deck);
        }

        private static void RemoveCardFromDeck(FightSide side)
        {
            RefreshPileView(side, BoardPile.PileType.Deck);
        }

        /// <summary>
        /// Fills the board pile with the current data count, for example five cards when
        /// deckCardCount is 5.
        /// </summary>
        private static void RefreshPileView(FightSide side, BoardPile.PileType pileType)
        {
            int cardCount = GetCardCount(side, pileType);
            OmgMain.Playground.Board.GetPile(side, pileType).Fill(cardCount);
        }

        /// <summary>
        /// An unknown pile type or any exception is logged and yields 0, so the pile is drawn empty
        /// instead of the error propagating.
        /// </summary>
        private static int GetCardCount(FightSide side, BoardPile.PileType pileType)
        {
            try
            {
                Fighter fighter = OmgMain.FightInfo.GetFighter(side);
                switch (pileType)
                {
                    case BoardPile.PileType.Deck: return fighter.deckCardCount;
                    case BoardPile.PileType.Graveyard: return fighter.graveyardCardCount;
                    default:
                        {
                            Debug.LogError("invalid pileType " + pileType);
                            return 0;
                        }
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return 0;
            }
        }
    }
}
