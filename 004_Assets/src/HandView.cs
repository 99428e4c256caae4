/*
 * Keeps the ordered list of card views in a player's hand, plus a separate list of pending cards
 * that have been announced but not yet added. Adding a card takes two steps:
 * PrepareForNewCardAdded reserves a layout slot and puts the view in the pending list, then
 * AddCard moves it into the hand list. The layout shares the hand list itself, and the controller
 * reads it through delegates. A controller is attached to each hand card only while the hand is
 * interactable, and a card preview can run only while it is not. Most changes end in UpdateLayout,
 * which also passes the hand list to OnCardHandModified listeners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Extensions;
using System.Diagnostics.CodeAnalysis;
using Assets.Code.Game.Main;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Serialization;

/// <summary>
/// Unity also runs OnEnable in the editor, so the layout is bound to the list while editing.
/// </summary>
[ExecuteInEditMode]
public class HandView : MonoBehaviour
{
    [SerializeField] HandViewLayout m_layout;
    [SerializeField] HandViewCardController m_controller;
    [SerializeField] HandViewSimulationController m_simulationController;
    /// <summary>
    /// Tracks whether every card in m_cards has the controller attached; SetCardsInteractable keeps
    /// the attachments in step with this flag, and AddCard and ReplaceCard attach new cards when it
    /// is set.
    /// </summary>
    [SerializeField] bool m_interactable;

    #region pending cards
    /// <summary>
    /// Views announced by PrepareForNewCardAdded that are not yet in m_cards. GetCardView,
    /// ReplaceCard, FoldHand and the refresh methods search or update them, but they are not
    /// attached to the controller.
    /// </summary>
    readonly List<CardView> m_pendingCards = new List<CardView>();
    #endregion pending cards

    /// <summary>
    /// CardView list
    /// </summary>
    readonly List<CardView> m_cards = new List<CardView>();

    [HideInInspector][SerializeField] protected UnityEvent OnCardAdded;

    /// <summary>
    /// Receives the live m_cards list, not a snapshot.
    /// </summary>
    public Action<List<CardView>> OnCardHandModified;

    /// <summary>
    /// Return the layout that arranges the cards
    /// </summary>
    public HandViewLayout HandViewLayout
    {
        get { return m_layout; }
    }

    /// <summary>
    /// Return the controller that interact with the cards
    /// </summary>
    public HandViewCardController HandViewCardController
    {
        get { return m_controller; }
    }

    /// <summary>
    /// Return the cards list
    /// </summary>
    public List<CardView> Cards
    {
        // Returns the live list, so changing it directly skips UpdateLayout and controller
        // attachment.
        get { return m_cards; }
    }

    /// <summary>
    /// Returns the number of cards present in hand
    /// </summary>
    public int CardCount
    {
        get { return m_cards.Count; }
    }

    public bool IsDragEnabled
    {
        get { return m_controller.IsDragEnabled; }
    }

    public void SetDragEnabled(bool value, bool cancelActiveDrag = true)
    {
        m_controller.SetDragEnabled(value, cancelActiveDrag);
    }

    public bool AnyCardInteraction
    {
        get { return m_controller != null && m_controller.anyCardInteraction; }
    }

    public bool IsDraggingCard
    {
        get { return null != m_controller && null != m_controller.draggedCard; }
    }

    /// <summary>
    /// Binds the layout and the controller to the card list
    /// </summary>
    [UsedImplicitly]
    public void OnEnable()
    {
        // The layout gets the same list instance, so later changes to m_cards are visible to it
        // without binding again.
        m_layout.Cards = m_cards;

        if (null != m_controller)
        {
            m_controller.GetCardIndex = c => m_cards.IndexOf(c);
            // Indexes m_cards directly, so an index outside 0 to Count-1 throws.
            m_controller.GetCardView = i => m_cards[i];
            // Spectators of a fight cannot drag cards.
            m_controller.IsDragForbidden = OmgMain.FightInfo != null && OmgMain.FightInfo.IsSpectator;
        }

        UpdateLayout();
    }

    public void PrepareForNewCardAdded(CardView card)
    {
        // The slot is keyed by instance id before the view joins m_cards, so the layout can make
        // room for the incoming card.
        m_layout.AddFutureCard(card.CardInstanceId);

        UpdateLayout();

        m_pendingCards.Add(card);
    }

    /// <summary>
    /// Adds a card view in the player hand
    /// </summary>
    public void AddCard(CardView card)
    {
        // If the card was never prepared, removing it from the pending list does nothing.
        m_pendingCards.Remove(card);
        m_layout.RemoveFutureCard(card.CardInstanceId);

        // worldPositionStays is true, so the card keeps its current world position and the layout
        // moves it from there.
        card.transform.SetParent(transform, true);
        card.gameObject.SetLayerRecursively(gameObject.layer);
        card.gameObject.SetActive(true);

        // The card must have a CanvasGroup, or the next line throws.
        var canvas = card.GetComponent<CanvasGroup>();
        canvas.blocksRaycasts = false;
        canvas.interactable = false;

        m_cards.Add(card);

        if (m_interactable)
        {
            AttachCardController(card);
        }

        UpdateLayout();
        OnCardAdded.Invoke();
    }

    /// <summary>
    /// Searches the hand first, then the pending list. A hand card is reattached and laid out
    /// again, while a pending card is only swapped in place. An error is logged when the id is in
    /// neither list.
    /// </summary>
    public void ReplaceCard(CardInstanceId id, CardView newCard)
    {
        var count = m_cards.Count;
        for (int i = 0; i < count; ++i)
        {
            var oldCard = m_cards[i];

            if (oldCard.CardInstanceId != id) continue;

            ReplaceCard(oldCard, newCard);
            m_cards[i] = newCard;

            if (m_interactable)
            {
                AttachCardController(newCard);
            }

            UpdateLayout();
            return;
        }

        count = m_pendingCards.Count;
        for (int i = 0; i < count; ++i)
        {
            var oldCard = m_pendingCards[i];

            if (oldCard.CardInstanceId != id) continue;

            ReplaceCard(oldCard, newCard);
            m_pendingCards[i] = newCard;

            return;
        }

        Debug.LogErrorFormat("Unable to replace card {0} in hand, card does not exist.", id.Value);
    }

    private void ReplaceCard(CardView oldCard, CardView newCard)
    {
        var oldTrans = oldCard.transform;
        var newTrans = newCard.transform;

        newCard.gameObject.SetLayerRecursively(oldCard.gameObject.layer);

        // The view is parented without keeping its world position, and then the old card's local
        // transform is copied, so the new view sits exactly where the old one was.
        newTrans.SetParent(transform, false);
        newTrans.localPosition = oldTrans.localPosition;
        newTrans.localRotation = oldTrans.localRotation;
        newTrans.localScale = oldTrans.localScale;

        Destroy(oldCard.gameObject);

        newCard.gameObject.SetActive(true);

        var canvas = newCard.GetComponent<CanvasGroup>();
        canvas.blocksRaycasts = false;
        canvas.interactable = false;
    }

    /// <summary>
    /// Removes a card from the hand and returns it
    /// </summary>
    public CardView RemoveCard(CardInstanceId cardId)
    {
        // A negative index means no card has this id, and the method returns null without changing
        // anything.
        var index = m_cards.FirstIndexOf(c => c.CardInstanceId == cardId);
        if (index < 0)
        {
            Debug.Log("[HandView] Card was not found during RemoveCard. cardId:" + cardId.Value);
            return null;
        }

        // Any running preview is stopped before the list changes.
        StopCardPreviewSimulation();

        var card = m_cards[index];

        if (m_interactable)
        {
            DetachCardController(card);
        }

        m_cards.RemoveAt(index);
        UpdateLayout();

        // The view is only taken out of the list, not destroyed, so the caller now owns its
        // GameObject.
        return card;
    }

    public void MarkCardForRemoval(int id)
    {
        // The int is cast to an instance id. Pending cards are found as well.
        var cardView = GetCardView((CardInstanceId)id);
        if (null != cardView)
        {
            cardView.MarkForRemoval();
        }
    }

    /// <summary>
    /// Enable or disable interactions with cards.
    /// </summary>
    /// <param name="value">If set to <c>true</c> cards are interactables.</param>
    public void SetCardsInteractable(bool value)
    {
        // The early return stops the controller from being attached or detached twice.
        if (m_interactable == value)
        {
            return;
        }

        if (value)
        {
            for (int i = 0; i < m_cards.Count; i++)
            {
                AttachCardController(m_cards[i]);
            }

            // Previews run only while the hand is not interactable, so one that is running is
            // stopped here.
            StopCardPreviewSimulation();
        }
        else
        {
            for (int i = 0; i < m_cards.Count; i++)
            {
                DetachCardController(m_cards[i]);
            }
        }

        m_interactable = value;
    }

    private void AttachCardController(CardView card)
    {
        if (null != m_controller)
        {
            m_controller.AttachTo(card);
        }
    }

    private void DetachCardController(CardView card)
    {
        if (null != m_controller)
        {
            m_controller.DetachFrom(card);
        }
    }

    /// <summary>
    /// Updates the hand layout.
    /// </summary>
    public void UpdateLayout()
    {
        if (m_layout != null)
        {
            m_layout.UpdateLayout();
        }
        OnCardHandModified.SafeInvoke(m_cards);
    }

    /// <summary>
    /// Set the active state of all cards collider.
    /// </summary>
    /// <param name="value">True to enable, false to disable.</param>
    public void SetCardsCollidersEnabled(bool value)
    {
        for (var i = 0; i < m_cards.Count; i++)
        {
            // Only the first collider found under the card is toggled.
            var collider = m_cards[i].GetComponentInChildren<Collider>();
            if (collider != null)
            {
                collider.enabled = value;
            }
        }
    }

    /// <summary>
    /// Return the view link to the id
    /// </summary>
    public CardView GetCardView(CardInstanceId id)
    {
        var cardsCount = m_cards.Count;
        for (var i = 0; i < cardsCount; i++)
        {
            var card = m_cards[i];
            if (card.CardInstanceId == id)
            {
                return card;
            }
        }

        var pendingCardCount = m_pendingCards.Count;
        for (var i = 0; i < pendingCardCount; ++i)
        {
            var card = m_pendingCards[i];
            if (card.CardInstanceId == id)
            {
                return card;
            }
        }

        return null;
    }

    /// <summary>
    /// Cards iteration
    /// </summary>
    public void ForeachCard(Action<CardView> action)
    {
        var cardsCount = m_cards.Count;
        for (var i = 0; i < cardsCount; i++)
        {
            action(m_cards[i]);
        }
    }

    /// <summary>
    /// Checks if this instance contains the given card.
    /// </summary>
    /// <param name="card">The card to check.</param>
    /// <returns><c>true</c> if the instance contains the given card; <c>false</c> otherwise.</returns>
    public bool Contains(CardInstance card)
    {
        // Compares instance ids of the hand cards only; pending cards are not checked.
        return m_cards.Any(c => c.CardInstance.Id == card.Id);
    }

    /// <summary>
    /// Destroys the hand and everything it contains.
    /// </summary>
    public void Clear()
    {
        // Destroys only hand cards; the pending list is left untouched. Unity reports destroyed
        // objects as null, so those are skipped.
        var cardsCount = m_cards.Count;
        for (var i = 0; i < cardsCount; i++)
        {
            var card = m_cards[i];
            if (card != null)
                Destroy(card.gameObject);
        }

        m_cards.Clear();
        m_layout.Clear();
    }

    /// <summary>
    /// Folds the hand to see the battle but not the cards.
    /// </summary>
    public void FoldHand(bool folded)
    {
        // Calling again with the same state does nothing, which avoids a needless layout update.
        if (m_layout.folded == folded)
        {
            return;
        }

        m_layout.folded = folded;

        // Cards stay disabled while the hand is folded or while the layout's front is not visible.
        // For example, unfolding while FrontVisible is false leaves them disabled.
        var shouldForceDisableCard = folded || !m_layout.FrontVisible;

        for (int i = 0, count = m_cards.Count; i < count; i++)
        {
            m_cards[i].ForceDisable = shouldForceDisableCard;
        }

        for (int i = 0, count = m_pendingCards.Count; i < count; ++i)
        {
            m_pendingCards[i].ForceDisable = shouldForceDisableCard;
        }

        UpdateLayout();
    }

    public void CancelPendingPlayCard(CardView card)
    {
        // Only a card that is still being played is cancelled; otherwise nothing happens.
        if (card.IsBeingPlayed)
        {
            card.IsBeingPlayed = false;
            if (null != m_controller)
            {
                m_controller.CancelPlayedCard(card, true);
            }
        }
    }

    public void StartCardPreviewSimulation(int index)
    {
        // Previews run only for a non-interactable hand with a simulation controller. The index
        // must be within m_cards, or the next line throws.
        if (m_simulationController == null || m_interactable) return;

        var card = m_cards[index];
        if (null != card)
        {
            m_simulationController.StartCardPreview(card);
        }
    }

    public void StopCardPreviewSimulation()
    {
        if (m_simulationController == null) return;
        m_simulationController.StopCardPreview();
    }

    public void RefreshCardUsability(Fighter fighter, CardView cardView)
    {
        // The card's disabled state follows the hand's fold state before its costs and highlight
        // are refreshed.
        cardView.ForceDisable = m_layout.folded;
        cardView.RefreshActionPoints(fighter, true);
        cardView.RefreshDamageBoost(fighter);
        cardView.RefreshHighlight();
    }

    public void RefreshCardsActionPoints(Fighter fighter)
    {
        RefreshCardsActionPoints(fighter, m_cards);
        RefreshCardsActionPoints(fighter, m_pendingCards);
    }

    public void RefreshCardsSecondaryCosts(Fighter fighter)
    {
        RefreshCardsSecondaryCosts(fighter, m_cards);
        RefreshCardsSecondaryCosts(fighter, m_pendingCards);
    }

    public void RefreshCardsDamageBoosts(Fighter fighter)
    {
        RefreshCardsDamageBoosts(fighter, m_cards);
        RefreshCardsDamageBoosts(fighter, m_pendingCards);
    }

    private static void RefreshCardsActionPoints(Fighter fighter, List<CardView> cards)
    {
        for (int i = 0, count = cards.Count; i < count; ++i)
        {
            var card = cards[i];
            // Cards without a trading card are skipped. The damage-boost refresh below updates
            // every non-null card.
            if (null != card && card.CardInstance.HasTradingCard)
            {
                card.RefreshActionPoints(fighter, true);
                card.RefreshHighlight();
            }
        }
    }

    private static void RefreshCardsSecondaryCosts(Fighter fighter, List<CardView> cards)
    {
        for (int i = 0, count = cards.Count; i < count; ++i)
        {
            var card = cards[i];
            if (null != card && card.CardInstance.HasTradingCard)
            {
                card.RefreshSecondaryCosts(fighter);
                card.RefreshHighlight();
            }
        }
    }

    private static void RefreshCardsDamageBoosts(Fighter fighter, List<CardView> cards)
    {
        for (int i = 0, count = cards.Count; i < count; ++i)
        {
            var card = cards[i];
            if (null != card)
            {
                card.RefreshDamageBoost(fighter);
            }
        }
    }
}
