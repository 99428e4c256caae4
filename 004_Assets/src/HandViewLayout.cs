/*
 * Lays out the cards of a hand as a fan, tweening each card to a position, tilt and scale computed
 * from its index. UpdateLayout walks Cards. For each card, GetPosition spreads the cards around
 * the centre with spacing capped to fit the available width, and GetRotation tilts each card in
 * proportion to its horizontal offset. Cards not yet instantiated can be reserved with
 * AddFutureCard, so the spacing already counts them. The available width is recomputed whenever
 * the rect size changes, and named configurations can overwrite the style fields and trigger a
 * relayout.
 */
using Pelnerix.Framework.Helpers.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
///  Layout of cards in a hand view
/// </summary>
public class HandViewLayout : MonoBehaviour
{
    #region Inspector

    [SerializeField, HideInInspector]
    protected UnityEvent OnFold;

    [SerializeField, HideInInspector]
    protected UnityEvent OnUnfold;

    /// <summary>
    ///  Delay between layouts updates.
    /// </summary>
    [SerializeField]
    private float m_layoutDelay;

    /// <summary>
    ///  Available configurations
    /// </summary>
    [SerializeField]
    private HandViewLayoutConfigurator[] m_configs;

    [InspectorButton("DebugLayout"), SerializeField]
    private bool m_debugLayout;

    /// <summary>
    ///  Margin beetween cards
    /// </summary>
    [SerializeField]
    private float m_defaultMargin = 200;

    /// <summary>
    ///  Margin beetween cards when hand has folded
    /// </summary>
    [SerializeField]
    private float m_foldedMargin = 100;

    /// <summary>
    ///  Horizontal alignment, from -1 (left) to 1 (right)
    /// </summary>
    [SerializeField, Range(-1, 1)]
    private float m_alignement = 0.5f;

    /// <summary>
    ///  Max card rotation
    /// </summary>
    [SerializeField, Range(-360, 360)]
    private float m_maxRotation = 15;

    /// <summary>
    ///  Max card vertical offset
    /// </summary>
    [SerializeField]
    private float m_maxOffsetY = 40;

    /// <summary>
    ///  Card Y offset
    /// </summary>
    [SerializeField]
    private float m_offsetY = 80;

    /// <summary>
    ///  Apply a scale on the cards
    /// </summary>
    [SerializeField]
    private float m_scale = 0.66f;

    /// <summary>
    ///  Layout's movement will follow curve
    /// </summary>
    [SerializeField]
    private AnimationCurve m_curve = AnimationCurve.EaseInOut(0, 0, 1, 1);

    /// <summary>
    /// When true, index 0 sits leftmost: GetPosition uses dirMult -1, so higher indices move right.
    /// When false, the sibling order is also reversed.
    /// </summary>
    [SerializeField]
    private bool m_leftToRight = true;

    /// <summary>
    ///  Top up card image
    /// </summary>
    [SerializeField]
    private bool m_topUp = true;

    /// <summary>
    ///  Face up cards
    /// </summary>
    [SerializeField]
    private bool m_front = true;

    /// <summary>
    /// Selects the folded margin instead of the default one. Set it through the folded property so
    /// the fold events fire.
    /// </summary>
    [SerializeField]
    private bool m_folded = true;

    #endregion Inspector

    /// <summary>
    /// Horizontal room for the card centres: the rect width minus one scaled card width, never
    /// below 1. It stays 250 until the rect dimensions change.
    /// </summary>
    private float m_maxWidth = 250;

    private Vector2 m_originalCardSize = Vector2.one;
    private Vector2 m_currentCardSize = Vector2.one;

    /// <summary>
    /// Ids reserved for cards that will join the hand. They are counted in the spacing and by
    /// IndexOf but are never laid out themselves.
    /// </summary>
    private readonly List<CardInstanceId> m_futureCards = new List<CardInstanceId>();

    /// <summary>
    /// Replaces Cards with the CardView objects AllChildren returns under this transform and drops
    /// every reservation before relaying out.
    /// </summary>
    private void DebugLayout()
    {
        m_futureCards.Clear();
        Cards = transform.AllChildren<CardView>().ToList();
        UpdateLayout();
    }

    public Vector3 Scale
    {
        get
        {
            return new Vector3(m_scale, m_scale, m_scale);
        }
    }

    public bool LeftToRight
    {
        get
        {
            return m_leftToRight;
        }
    }

    public bool FrontVisible
    {
        get
        {
            return m_front;
        }
    }

    private float CurrentMargin
    {
        get
        {
            return folded ? m_foldedMargin : m_defaultMargin;
        }
    }

    public float Alignement
    {
        set
        {
            m_alignement = value;
        }
    }

    /// <summary>
    /// The fold and unfold events fire only when the value actually changes.
    /// </summary>
    public bool folded
    {
        get
        {
            return m_folded;
        }
        set
        {
            if (value != m_folded)
            {
                m_folded = value;
                if (value)
                {
                    OnFold.SafeInvoke();
                }
                else
                {
                    OnUnfold.SafeInvoke();
                }
            }
        }
    }

    public IList<CardView> Cards { get; set; }

    #region Unity Methods

    private void Awake()
    {
        // The unscaled card size comes from the summon prefab's rect. The scaled size and the
        // width are derived when the rect dimensions change.
        m_originalCardSize = (OmgMain.PrefabFactory.CardSummonPrefab.transform as RectTransform).rect.size;
    }

    private void OnRectTransformDimensionsChange()
    {
        m_currentCardSize = m_originalCardSize * m_scale;
        // Example: a rect 1000 wide with cards 300 wide at scale 0.66 gives 1000 - 198, so
        // m_maxWidth is 802.
        m_maxWidth = Mathf.Max(1, (transform as RectTransform).rect.width - m_currentCardSize.x);
        UpdateLayout();
    }

    #endregion Unity Methods

    public void UpdateLayout()
    {
        int numCards = Cards != null ? Cards.Count : 0;
        for (int i = 0; i < numCards; ++i)
        {
            LayoutCard(i);
        }
    }

    /// <summary>
    ///  Apply the given configuration
    /// </summary>
    public void ApplyConfig(string configName)
    {
        HandViewLayoutConfigurator configurator = m_configs.FirstOrDefault(c => c.m_name == configName);
        if (configurator != null)
        {
            configurator.Apply(this);
        }
    }

    private void LayoutCard(int index)
    {
        CardView card = Cards[index];
        // A card that is being played keeps its current place.
        if (card.IsBeingPlayed)
        {
            return;
        }

        Vector3 newPos = GetPosition(index);

        Vector3 newAngles = GetRotation(newPos);
        Vector3 newScale = Scale;

        if (card == null)
        {
            return;
        }

        // ZPosition keeps the laid-out depth even when a previewed card is pulled forward to z -20
        // below.
        card.ZPosition = newPos.z;

        if (card.IsPreviewedStayUp)
        {
            newPos.z = -20;
        }

        // Reverses the sibling order for right-to-left hands; with 5 cards, index 0 becomes
        // sibling 4.
        if (!m_leftToRight)
        {
            index = Cards.Count - index - 1;
        }

        card.transform.SetSiblingIndex(index);

        float duration = m_layoutDelay;
        // Cancelling the running tweens first lets a new layout replace a move still in progress.
        LeanTween.cancel(card.gameObject);
        LeanTween.moveLocal(card.gameObject, newPos, duration).setEase(m_curve);
        LeanTween.rotateLocal(card.gameObject, newAngles, duration).setEase(m_curve);
        LeanTween.scale(card.gameObject, newScale, duration).setEase(m_curve);
    }

    public Vector3 GetRotation(Vector3 position)
    {
        int frontOffset = m_front ? 0 : 180;
        int upOffset = m_topUp ? 0 : 180;
        // The tilt grows with the offset: a card at x = m_maxWidth/2 turns by -m_maxRotation/2. A
        // 180 degree offset on Y shows the back, and one on Z turns the card upside down.
        float appliedRotation = -(position.x / m_maxWidth) * m_maxRotation;
        return new Vector3(0, frontOffset, appliedRotation + upOffset);
    }

    /// <summary>
    ///  Get the new position of the card at specified index in the view
    /// </summary>
    public Vector3 GetPosition(int index)
    {
        int totalRepartition = Cards.Count + m_futureCards.Count;
        int numMargins = Math.Max(0, totalRepartition - 1);
        // Spacing is the margin, shrunk when the cards would not fit. Example: 6 slots (5 gaps),
        // m_maxWidth 802 and margin 200 give min(160.4, 200) = 160.4.
        float picWidth = numMargins == 0 ? CurrentMargin : Mathf.Min(m_maxWidth / numMargins, CurrentMargin);
        int dirMult = m_leftToRight ? -1 : 1;
        float posX = picWidth * numMargins / 2.0f - picWidth * index;
        posX = dirMult * posX;

        // Shifts the fan by half the unused width times the alignment. Example: 3 cards at margin
        // 200 span 400 of 802, so alignment 0.5 shifts them by (401 - 200) * 0.5 = 100.5.
        posX += ((m_maxWidth / 2.0f) - (picWidth * numMargins) / 2.0f) * m_alignement;

        float factor = posX / m_maxWidth;
        float posY = m_topUp ? 0 : m_currentCardSize.y;
        // cos(x/m_maxWidth * π/2) is 1 at the centre and falls toward the sides, so middle cards
        // sit up to m_maxOffsetY higher. Every card then drops by m_offsetY.
        posY = posY + (Mathf.Cos(factor * Mathf.PI * 0.5f) * m_maxOffsetY) - m_offsetY;

        // Depth follows the index, signed by the same direction as x.
        return new Vector3(posX, posY, dirMult * index);
    }

    /// <summary>
    /// Changes only the folded margin and does not relayout.
    /// </summary>
    internal void SetMargin(float val)
    {
        m_foldedMargin = val;
    }

    /// <summary>
    ///  Adds a future, not yet instanciated, card to the layout.
    ///  The layout passed to the GetPosition method will count it.
    /// </summary>
    public void AddFutureCard(CardInstanceId cardInstanceId)
    {
        if (!m_futureCards.Contains(cardInstanceId))
        {
            m_futureCards.Add(cardInstanceId);
        }
    }

    /// <summary>
    ///  Remove a future, not yet instanciated, card from the layout.
    /// </summary>
    public void RemoveFutureCard(CardInstanceId cardInstanceId)
    {
        m_futureCards.Remove(cardInstanceId);
    }

    /// <summary>
    ///  Clear the layout.
    /// </summary>
    public void Clear()
    {
        m_futureCards.Clear();
    }

    /// <summary>
    /// A card in the hand returns its list index. A reserved card returns Cards.Count plus its
    /// reservation index, and an unknown card gets the slot after every reservation. Example: with
    /// 4 cards and 2 reservations, an unknown card gets 6.
    /// </summary>
    public int IndexOf(CardView card)
    {
        int result = Cards.IndexOf(card);
        if (result != -1)
        {
            return result;
        }

        result = m_futureCards.IndexOf(card.CardInstanceId);
        if (result == -1)
        {
            result = m_futureCards.Count;
        }

        return Cards.Count + result;
    }

    [Serializable]
    private class HandViewLayoutConfigurator
    {
        [SerializeField]
        private bool m_front;

        [SerializeField]
        public string m_name = string.Empty;

        [SerializeField]
        private float m_scale = 0.3f;

        [SerializeField]
        private float m_offsetY = 80;

        [SerializeField]
        private bool m_leftToRight = true;

        [SerializeField]
        private bool m_topUp = true;

        [SerializeField]
        private float m_defaultMargin = 110;

        [SerializeField]
        private float m_foldedMargin = 110;

        /// <summary>
        /// Overwrites scale, offset, facing, direction, top-up and both margins, leaving alignment,
        /// rotation, vertical arc and delay unchanged, then relays out.
        /// </summary>
        public void Apply(HandViewLayout layout)
        {
            layout.m_scale = m_scale;
            layout.m_offsetY = m_offsetY;
            layout.m_front = m_front;
            layout.m_leftToRight = m_leftToRight;
            layout.m_topUp = m_topUp;
            layout.m_defaultMargin = m_defaultMargin;
            layout.m_foldedMargin = m_foldedMargin;
            layout.UpdateLayout();
        }
    }
}
