/*
 * Drives how cards in a hand respond to mouse and touch input, lifting a card into a preview and
 * letting it be dragged, snapped and played. AttachTo subscribes every card's MouseHandler events
 * to the pointer methods here. Those methods share the previewed, hovered and dragged card, the
 * tween ids and several flags, so only one preview and one drag exist at a time. Touch input goes
 * through OnPointerDown, the DragTouch coroutine and OnPointerUp, where an upward swipe turns a
 * preview into a drag. Mouse input previews on hover and drags either by click (DragClick
 * coroutine) or by holding the button (BeginDrag/Drag/EndDrag). EndDrag asks listeners through a
 * CardPlayingState whether the card was played, and a deferred play finishes later through
 * StopDragCallback.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

using System;
using JetBrains.Annotations;
using UnityEngine.UI;
using UnityEngine.Events;
using Pelnerix.Framework.Helpers.Extensions;

public class HandViewCardController : MonoBehaviour
{
    /// <summary>
    /// Inspector-wired hooks raised alongside the GameSingleton events: preview start/stop, drag
    /// start/stop, and a play that was accepted or deferred.
    /// </summary>
    [HideInInspector]
    [SerializeField]
    protected UnityEvent OnPreviewStart;

    [SerializeField]
    [HideInInspector]
    protected UnityEvent OnPreviewStop;

    [SerializeField]
    [HideInInspector]
    protected UnityEvent OnDragStart;
    
    [HideInInspector]
    [SerializeField] protected UnityEvent OnDragStop;

    [SerializeField]
    [HideInInspector]
    protected UnityEvent OnCardPlayed;

    public Action<CardView> OnPreviewStartEvent;

    public Action<CardView> OnPreviewStopEvent;

    /// <summary>
    /// Supplied by the owner of the hand. StopPreview, StopDrag and CancelPlayedCard call it
    /// directly to put a card back at its hand slot among its siblings, so it must be assigned
    /// before a preview or drag ends.
    /// </summary>
    public Func<CardView, int> GetCardIndex;

    public Func<int, CardView> GetCardView;

    /// <summary>
    /// Holds the DragTouch coroutine. OnPointerUp stops it, and the coroutine clears it itself once
    /// neither a preview nor a drag remains.
    /// </summary>
    protected Coroutine m_touchCoroutine;
    /// <summary>
    /// Marks a lifted touch preview to be closed on the next pointer up: set by a second finger
    /// landing, or by tapping the card that is already held up.
    /// </summary>
    private bool m_hideCard;
    /// <summary>
    /// Goes up on pointer enter for cards not being played and down on exit of the hovered card.
    /// Update treats a value of 0 or less as "no card under the pointer".
    /// </summary>
    private int m_hoverCardCount;

    /// <summary>
    /// A value of -1 means no tween is recorded. Each start, stop and drag cancels the recorded
    /// move, rotate, scale and drag tweens before starting new ones, so two tweens never fight over
    /// the same visual.
    /// </summary>
    protected int m_moveTweenId = -1;
    protected int m_rotateTweenId = -1;
    protected int m_scaleTweenId = -1;
    protected int m_dragTweenId = -1;
    /// <summary>
    /// Pointer id of the current interaction. OnPointerUp ignores releases from any other pointer.
    /// </summary>
    protected int m_activeTouchId = -1;
    /// <summary>
    /// Flips on each plain touch release of a preview. The first release sets it to false so the
    /// card stays lifted; the next tap on the same card sets m_hideCard and the release after it
    /// lowers the card.
    /// </summary>
    private bool m_canUpCard = true;
    /// <summary>
    /// Rect size of the summon prefab's visual, read in Awake. Reverse previews use its height to
    /// place the lifted card below the dummy.
    /// </summary>
    private Vector2 m_originalCardSize = Vector2.one;
    /// <summary>
    /// Stop tries to play the card when it is usable; Cancel always returns it to the hand.
    /// </summary>
    protected enum DragEndReason
    {
        Stop,
        Cancel,
    }

    [Header("Preview")]
    [SerializeField]
    protected float m_previewOffsetY;
    /// <summary>
    /// Starts as m_previewOffsetY on every pointer down or mouse enter. It becomes
    /// m_previewTouchDragOffset when a finger slides from one card onto another.
    /// </summary>
    protected float m_currentPreviewOffset;
    [SerializeField]
    protected float m_previewTouchDragOffset = 150;
    [SerializeField]
    protected float m_previewScale = 0.65f;
    [SerializeField]
    protected float m_previewDurationIn = 0.1f;
    [SerializeField]
    protected float m_previewDurationOut = 0.2f;
    [SerializeField]
    protected AnimationCurve m_previewCurve = AnimationCurve.EaseInOut(0, 0, 1, 1);
    /// <summary>
    /// A touch preview that stays up gets the preview collider size, and StopPreview sets the
    /// normal size back.
    /// </summary>
    [SerializeField]
    protected Vector3 m_colliderSizePreview = new Vector3(1200f, 2600, 1f);
    [SerializeField]
    protected Vector3 m_colliderSizeNormal = new Vector3(730f, 940f, 1);
    [SerializeField]
    protected bool m_reversePreview;
    [SerializeField]
    protected RectTransform m_previewPositionDummy = null;

    protected CardView m_previewedCard = null;
    protected CardView m_pointerOverCard = null;

    protected bool m_dragEnabled = false;
    protected bool m_dragForbidden = false;
    
    [Header("Drag")]
    [SerializeField]
    protected float m_dragInvalidLimit = 0.22f;
    [SerializeField]
    protected float m_dragClickTimeThreshold = 0.5f;
    [SerializeField]
    protected float m_dragDurationIn = 0.2f;
    [SerializeField]
    protected float m_dragDurationOut = 0.2f;
    [SerializeField]
    protected AnimationCurve m_dragCurve = AnimationCurve.EaseInOut(0, 0, 1, 1);

    /// <summary>
    /// The last playground and snap states Drag acted on, so the scale, alpha and snap tweens
    /// restart only when those states change.
    /// </summary>
    protected bool m_draggedCardIsOverPlayground = false;
    protected bool m_draggedCardIsSnapped = false;
    /// <summary>
    /// Set while listeners hold a play open. It blocks clicks, drag starts and EndDrag until
    /// StopDrag clears it.
    /// </summary>
    protected bool m_dragEndDeferred = false;
    /// <summary>
    /// Drag writes the follow position directly only after the lift-in or snap tween has finished,
    /// so it doesn't override that tween's interpolation.
    /// </summary>
    protected bool m_dragTweenComplete = false;
    
    [Header("Drag Over Playground")]
    [SerializeField]
    protected float m_overPlaygroundScale = 0.8f;
    [SerializeField]
    protected float m_overPlaygroundAlpha = .5f;
    [SerializeField]
    protected float m_overPlaygroundDuration = 0.15f;
    [SerializeField]
    protected AnimationCurve m_overPlaygroundCurve = AnimationCurve.EaseInOut(0, 0, 1, 1);
    
    [Header("Snap")]
    [SerializeField]
    protected float m_snapAngle = 30f;
    [SerializeField]
    protected float m_snapDuration = 0.1f;
    [SerializeField]
    protected AnimationCurve m_snapCurve = AnimationCurve.EaseInOut(0, 0, 1, 1);
    
    protected CardView m_draggedCard = null;
    protected Coroutine m_dragClickCoroutine;

    [Header("Touch")]
    [SerializeField, Range(0f, 1f)]
    protected float m_touchDragThreshold = 0.9f;

    /// <summary>
    /// True once a finger has slid from the previewed card onto another card. On release the
    /// preview then closes instead of staying up.
    /// </summary>
    private bool m_isDraggingOnCards;

    public CardView draggedCard => m_draggedCard;
    public bool anyCardInteraction => m_draggedCard != null || m_pointerOverCard != null || m_previewedCard != null;

    private void Awake()
    {
        // Reads the base size once. StartPreview needs it when m_reversePreview is set.
        m_originalCardSize = (OmgMain.PrefabFactory.CardSummonPrefab.Visual.transform as RectTransform).rect.size;
    }

    /// <summary>
    /// The lambdas capture the card, so a single handler method serves every card. Each call adds
    /// another set of subscriptions; DetachFrom removes them by destroying the handler.
    /// </summary>
    public void AttachTo(CardView card)
    {
        MouseHandler handler = card.gameObject.GetOrAddComponent<MouseHandler>();

        handler.PointerDown += e => OnPointerDown(card, e);
        handler.PointerUp += e => OnPointerUp(card, e);

        handler.PointerEnter += e => OnPointerEnter(card, e);
        handler.PointerExit += e => OnPointerExit(card, e);
        handler.PointerClick += e => OnPointerClick(card, e);

        handler.BeginDrag += e => OnBeginDrag(card, e);
        handler.Drag += e => OnDrag(card, e);
        handler.EndDrag += e => OnEndDrag(card, e);

        // For this card type the controller moves to sibling 0. StartPreview and StopPreview also
        // use indices one higher for it (2/1 instead of 1/0).
        if (card is CardView_BonusPa)
        {
            transform.SetSiblingIndex(0);
        }
    }

    /// <summary>
    /// Cancels the card's tweens and puts its visual back at its resting position, rotation and
    /// scale before destroying the handler. This way a card removed mid-animation is not left
    /// lifted or scaled.
    /// </summary>
    public void DetachFrom(CardView card)
    {
        MouseHandler handler = card.gameObject.GetOrAddComponent<MouseHandler>();
        if (handler)
        {
            GameObject visual = card.Visual;

            LeanTween.cancel(visual, m_moveTweenId);
            LeanTween.cancel(visual, m_rotateTweenId);
            LeanTween.cancel(visual, m_scaleTweenId);
            LeanTween.cancel(m_dragTweenId, true);

            visual.transform.localPosition = card.OriginalVisualPosition;
            visual.transform.localRotation = Quaternion.identity;
            visual.transform.localScale = Vector3.one;

            Destroy(handler);
        }
    }

    protected void OnPointerDown(CardView card, PointerEventData e)
    {
        // Touch Only
        if (!IsTouchEvent(e))
            return;

        // Ignore Multitouch
        if (Input.touchCount > 1)
        {
            // A second finger only marks an open preview for closing on the next pointer up. It
            // never starts a new preview.
            if (m_previewedCard != null)
            {
                m_hideCard = true;
            }
            
            return;
        }

        m_isDraggingOnCards = false;
        m_currentPreviewOffset = m_previewOffsetY;
        // If card is being dragged, do nothing
        if (null != m_draggedCard)
            return;

        if (card.IsBeingPlayed)
            return;

        // Handles a tap while a preview is held up. A tap on another card re-arms lifting so the
        // new card stays up after its release. A tap on the same card sets m_hideCard, so the
        // re-opened preview below closes on release.
        if(!m_canUpCard && null != m_previewedCard)
        {
            if (card != m_previewedCard)
            {
                m_canUpCard = true;
            }
            else
            {
                m_hideCard = true;
            }
            StopPreview(true);
        }
        
        // Activate touch and start preview
        m_activeTouchId = e.pointerId;
        // stayUp enlarges the collider and raises the card. DragTouch then watches the finger for
        // a swipe up or a slide onto another card.
        StartPreview(card, true);
        m_touchCoroutine = StartCoroutine(DragTouch(e));
    }

    protected void OnPointerUp(CardView card, PointerEventData e)
    {
        // Touch Only
        if (!IsTouchEvent(e))
            return;

        // Ignore other event if touch is not active
        if (m_activeTouchId != e.pointerId)
        {
            // A release from a pointer other than the active one still stops the touch coroutine
            // before it is ignored.
            if(m_touchCoroutine != null)
            {
                StopCoroutine(m_touchCoroutine);
                m_touchCoroutine = null;
            }
            return;
        }

        // If card is being dragged, do nothing
        if (null == m_draggedCard)
        {
            // Close the card if we preview it
            if (null != m_previewedCard && m_isDraggingOnCards)
            {
                // A finger that slid across cards closes the preview on release.
                StopPreview(true);
            }

            if (m_hideCard)
            {
                m_canUpCard = true;
                m_hideCard = false;
                StopPreview(true);
            }
            // Runs the m_canUpCard toggle. With true, the card stays up and the flag becomes
            // false. With false, the preview closes and the flag becomes true.
            if (null != m_previewedCard && !m_isDraggingOnCards)
            {
                if (!m_canUpCard)
                {
                    StopPreview(true);
                }
                m_canUpCard = !m_canUpCard;
            }
        }

        // Lifting the finger during a touch drag counts as a play attempt.
        if (null != m_draggedCard)
            EndDrag(DragEndReason.Stop);

        if (m_touchCoroutine != null)
        {
            StopCoroutine(m_touchCoroutine);
            m_touchCoroutine = null;
        }
    }

    protected void OnPointerEnter(CardView card, PointerEventData e)
    {
        // Recorded even for touch events and cards being played, because DragTouch and EndDrag
        // read the hovered card.
        m_pointerOverCard = card;

        if (card.IsBeingPlayed)
            return;

        ++m_hoverCardCount;

        // Touch pointers will always have random ids. We can ignore pointer events generated by touch
        if (IsTouchEvent(e))
            return;

        // If card is being dragged, do nothing
        if (null != m_draggedCard)
            return;

        // Activate pointer and start preview
        m_activeTouchId = e.pointerId;
        m_currentPreviewOffset = m_previewOffsetY;
        // Only the mouse gets here. Hovering a new card closes the old preview first, because
        // StartPreview does nothing while a preview is open.
        StopPreview(true);
        StartPreview(card);
    }

    protected void OnPointerExit(CardView card, PointerEventData e)
    {
        // Ignores exits from cards that were not the last one entered, which keeps the hover
        // counter and the hovered card consistent when enter and exit events overlap.
        if (card != m_pointerOverCard)
            return;

        m_pointerOverCard = null;
        --m_hoverCardCount;
        
        // Touch pointers will always have random ids. We can ignore pointer events generated by touch
        if (IsTouchEvent(e))
            return;

        // If card is being dragged, do nothing
        if (null != m_draggedCard)
            return;

        // Activate pointer and stop preview
        m_activeTouchId = e.pointerId;
        StopPreview(true);
    }

    protected void OnPointerClick(CardView card, PointerEventData e)
    {
        if (card.IsInMovementAnimation)
            return;

        // Pointer Only
        if (IsTouchEvent(e))
            return;

        // Ignore if card is in play now
        if (m_dragEndDeferred)
            return;

        if (card.IsBeingPlayed)
            return;

        // Activate pointer and begin or cancel drag (depending on the card state)
        m_activeTouchId = e.pointerId;
        
        // Click-to-drag acts as a toggle. Clicking the card already being dragged returns it;
        // clicking another card starts a drag that follows the mouse without the button held.
        if (m_draggedCard == card)
            EndDrag(DragEndReason.Cancel);
        else
        {
            if (m_dragForbidden)
                return;

            BeginDrag(card, e);
            m_dragClickCoroutine = StartCoroutine(DragClick(e));
        }
    }

    protected void OnBeginDrag(CardView card, PointerEventData e)
    {
        // Skipped while DragClick runs, so a click drag and a held drag never drive the same card
        // together.
        if (m_dragForbidden)
            return;

        if (card.IsInMovementAnimation)
            return;

        // Pointer Only
        if (IsTouchEvent(e))
            return;

        // Ignore if card is in play now
        if (m_dragEndDeferred)
            return;

        if (card.IsBeingPlayed)
            return;

        // Only allow drag by click if there is no coroutine running
        if (m_dragClickCoroutine != null)
            return;

        // Activate pointer and begin or cancel drag (depending on the card state)
        m_activeTouchId = e.pointerId;

        BeginDrag(card, e);
    }

    protected void OnDrag(CardView card, PointerEventData e)
    {
        if (m_dragForbidden)
            return;

        // Pointer Only
        if (IsTouchEvent(e))
            return;

        // Only allow dragging if card is being dragged
        if (null == m_draggedCard)
            return;

        // Ignore if card is in play now
        if (m_dragEndDeferred)
            return;

        // Only allow dragging if card is being dragged
        if (card != m_draggedCard)
            return;

        // Activate pointer and drag
        m_activeTouchId = e.pointerId;
        // A card that is neither enabled for dragging nor usable is still moved here, and Drag
        // cancels it once it passes m_dragInvalidLimit.
        Drag(e);
    }

    protected void OnEndDrag(CardView card, PointerEventData e)
    {
        if (m_dragForbidden)
            return;

        // Pointer Only
        if (IsTouchEvent(e))
            return;

        // Only allow dragging if card is being dragged
        if (card != m_draggedCard)
            return;

        // Only stop drag if there is no coroutine running
        if (m_dragClickCoroutine != null)
            return;

        // Activate pointer and end drag
        m_activeTouchId = e.pointerId;
        // A click drag is ended by DragClick or by a second click instead, which is why the guard
        // above waits for the coroutine to be gone.
        EndDrag(DragEndReason.Stop);
    }

    protected void OnApplicationFocus(bool focus)
    {
        // Losing focus mid-drag returns the card, unless a play is already waiting on its
        // callback.
        if (!focus && !m_dragEndDeferred && null != m_draggedCard)
            CancelDrag(true);
    }

    protected bool IsTouchEvent(PointerEventData e)
    {
        // The EventSystem gives mouse buttons negative pointer ids and touches finger ids from 0
        // upward.
        return e.pointerId >= 0;
    }

    protected void StartPreview(CardView card, bool stayUp = false)
    {
        // Only one preview exists at a time. Callers that switch cards call StopPreview first.
        if (m_previewedCard != null)
            return;

        card.transform.SetAsLastSibling();
        // The previewed card is drawn last among its siblings, and this controller moves to index
        // 1, or 2 for bonus cards.
        this.transform.SetSiblingIndex(card is CardView_BonusPa ? 2 : 1);

        GameObject visual = card.Visual;
        RectTransform visualTransform = visual.transform as RectTransform;
        RectTransform parentTransform = visualTransform.parent as RectTransform;

        float previewScale = PlayerPreferences.UseMobileUI ? 0.8f : m_previewScale;
        // The visual is scaled and rotated against its parent so it shows at previewScale, upright
        // on the canvas. The y rotation is dropped.
        Vector3 previewScaleToCanvas = previewScale.DivBy(parentTransform.localScale);
        Vector3 previewRot = -parentTransform.eulerAngles;
        previewRot.y = 0f;

        Vector3 previewPosition = card.transform.position;
        // The preview keeps the card's x and takes its height from the dummy.
        previewPosition.y = m_previewPositionDummy.position.y;

        if (m_reversePreview)
        {
            // Local offsets are multiplied by the parent's lossyScale.y to become world units. For
            // example, with scale 0.65, card height 940, offset 0 and lossy 0.01, the card moves
            // 0.65 × 940 × 0.01 ≈ 6.1 units below the dummy.
            previewPosition.y -= (previewScaleToCanvas.y * m_originalCardSize.y + m_currentPreviewOffset)*parentTransform.lossyScale.y;
        }
        else
        {
            // For example, an offset of 150 with lossyScale.y 0.01 lifts the card 1.5 world units
            // above the dummy.
            previewPosition.y += m_currentPreviewOffset * parentTransform.lossyScale.y;
        }

        if (stayUp)
        {
            card.Collider.size = m_colliderSizePreview;
            card.SetPreviewedStayUp(true);
            // Touch previews also get the larger collider and z = -20; StopPreview undoes both.
            card.transform.localPosition = new Vector3(card.transform.localPosition.x, card.transform.localPosition.y, -20);
        }

        LeanTween.cancel(visual, m_moveTweenId);
        LeanTween.cancel(visual, m_rotateTweenId);
        LeanTween.cancel(visual, m_scaleTweenId);
        LeanTween.cancel(m_dragTweenId, true);

        m_moveTweenId = LeanTween.move(visual, previewPosition, m_previewDurationIn).setEase(m_previewCurve).id;
        m_rotateTweenId = LeanTween.rotateLocal(visual, previewRot, m_previewDurationIn).setEase(m_previewCurve).id;
        m_scaleTweenId = LeanTween.scale(visual, previewScaleToCanvas, m_previewDurationIn).setEase(m_previewCurve).id;

        // The events fire before m_previewedCard is set, so a listener still sees the previous
        // preview state.
        GameSingleton.Instance.OnCardPreviewBegin.SafeInvoke(card);
        OnPreviewStart.Invoke();
        OnPreviewStartEvent.SafeInvoke(card);

        m_previewedCard = card;
    }

    public void CancelPlayedCard(CardView card, bool tween)
    {
        // Puts a card handed off for playing back into its hand slot, for example when the play is
        // refused later. It also clears follow mode and restores alpha and highlight.
        int cardIndex = GetCardIndex(card);
        card.transform.SetSiblingIndex(cardIndex);

        card.IsFollowPosition = false;

        card.SetAlpha(1);
        card.SetHighlightEnabled(true);

        GameObject visual = card.Visual;

        if (tween)
        {
            LeanTween.moveLocal(visual, card.OriginalVisualPosition, m_dragDurationOut).setEase(m_dragCurve);
            LeanTween.rotateLocal(visual, Vector3.zero, m_dragDurationOut).setEase(m_dragCurve);
            LeanTween.scale(visual, Vector3.one, m_dragDurationOut).setEase(m_dragCurve);
        }
        else
        {
            visual.transform.localPosition = card.OriginalVisualPosition;
            visual.transform.localRotation = Quaternion.identity;
            visual.transform.localScale = Vector3.one;
        }
    }

    protected void StopPreview(bool tween)
    {
        if (null != m_previewedCard)
        {
            // Moves the card back to its hand slot. When tween is false the visual is left where
            // it is, so the caller can take it over; BeginDrag and DragTouch then start a drag
            // from the lifted pose.
            int cardIndex = GetCardIndex(m_previewedCard);
            m_previewedCard.transform.SetSiblingIndex(cardIndex);

            GameObject visual = m_previewedCard.Visual;
            if (m_previewedCard.IsPreviewedStayUp)
            {
                m_previewedCard.Collider.size = m_colliderSizeNormal;
                m_previewedCard.SetPreviewedStayUp(false);
                m_previewedCard.transform.localPosition = new Vector3(m_previewedCard.transform.localPosition.x,
                    m_previewedCard.transform.localPosition.y, 
                    m_previewedCard.ZPosition);
            }

            LeanTween.cancel(visual, m_moveTweenId);
            LeanTween.cancel(visual, m_rotateTweenId);
            LeanTween.cancel(visual, m_scaleTweenId);
            LeanTween.cancel(m_dragTweenId, true);

            if (tween)
            {
                m_moveTweenId = LeanTween.moveLocal(visual, m_previewedCard.OriginalVisualPosition, m_previewDurationOut).setEase(m_previewCurve).id;
                m_rotateTweenId = LeanTween.rotateLocal(visual, Vector3.zero, m_previewDurationOut).setEase(m_previewCurve).id;
                m_scaleTweenId = LeanTween.scale(visual, Vector3.one, m_previewDurationOut).setEase(m_previewCurve).id;
            }

            // Puts this controller back at index 0, or 1 for bonus cards, undoing the move made in
            // StartPreview.
            transform.SetSiblingIndex(m_previewedCard is CardView_BonusPa ?  1: 0);

            GameSingleton.Instance.OnCardPreviewEnd.SafeInvoke(m_previewedCard);
            OnPreviewStop.Invoke();
            OnPreviewStopEvent.SafeInvoke(m_previewedCard);
            
            m_previewedCard = null;
        }
    }

    public bool IsDragEnabled
    {
        get { return m_dragEnabled; }
    }

    public void SetDragEnabled(bool value, bool cancelActiveDrag)
    {
        // Acts only on a change of state. Disabling with cancelActiveDrag returns a card that is
        // being dragged.
        if (value != m_dragEnabled)
        {
            m_dragEnabled = value;
            if (!value && cancelActiveDrag && null != m_draggedCard)
                EndDrag(DragEndReason.Cancel);
        }
    }

    public bool IsDragForbidden
    {
        get { return m_dragForbidden; }
        set { m_dragForbidden = value; }
    }

    protected void BeginDrag(CardView card, PointerEventData e)
    {
        // While dragging is forbidden, a drag request only closes the preview.
        if (m_dragForbidden)
        {
            StopPreview(true);
            return;
        }

        StopPreview(false);
        
        // Any other drag still running is cancelled first, because StartDrag does nothing while
        // m_draggedCard is set.
        if (null != m_draggedCard)
            CancelDrag(true);

        StartDrag(card, e);
    }

    protected void StartDrag(CardView card, PointerEventData e)
    {
        if (m_draggedCard != null)
            return;
        
        card.transform.SetAsLastSibling();
        
        GameObject visual = card.Visual;
        RectTransform visualTransform = visual.transform as RectTransform;
        m_dragEndDeferred = false;
        m_draggedCardIsOverPlayground = false;
        m_dragTweenComplete = false;

        // The drag starts from the visual's current world position, which can be its preview pose.
        // The drag tween then blends from there to the pointer over m_dragDurationIn.
        Vector3 originalPosition = visualTransform.position;
        card.SetFollowPosition(originalPosition);
        card.IsFollowPosition = true;

        LeanTween.cancel(visual, m_moveTweenId);
        LeanTween.cancel(visual, m_rotateTweenId);
        LeanTween.cancel(visual, m_scaleTweenId);
        LeanTween.cancel(m_dragTweenId, true);

        m_rotateTweenId = LeanTween.rotate(visual, Vector3.zero, m_dragDurationIn).setEase(m_dragCurve).id;
        m_scaleTweenId = LeanTween.scale(visual, Vector3.one, m_dragDurationIn).setEase(m_dragCurve).id;

        m_dragTweenId = LeanTween.value(visual, 0, 1, m_dragDurationIn).setEase(m_dragCurve).setOnUpdate((float value) =>
        {
            if (null != m_draggedCard && !m_draggedCard.Snapped)
            {
                // The pointer position is read from e on each update, so the target keeps tracking
                // the pointer during the blend. The blend pauses while the card is snapped.
                Vector3 followPosition = m_draggedCard.GetFollowPosition(e.position);
                followPosition = Vector3.Lerp(originalPosition, followPosition, value);
                card.SetFollowPosition(followPosition);
            }
        }).setOnComplete(() =>
        {
            m_dragTweenComplete = true;
        }).id;

        card.SetHighlightEnabled(false);

        m_draggedCard = card;

        // The GameSingleton drag-begin event fires only for usable cards; OnDragStart fires for
        // all of them.
        if (m_draggedCard.Usable)
            GameSingleton.Instance.OnCardDragBegin.SafeInvoke(card);

        OnDragStart.Invoke();
    }

    protected void Drag(PointerEventData e)
    {
        if (m_dragForbidden)
            return;

        if (m_dragEnabled && m_draggedCard.Usable)
        {
            GameSingleton.Instance.OnCardDrag.SafeInvoke(m_draggedCard);

            // The card counts as over the playground while the board reports a mouse target. On
            // entering, it shrinks to m_overPlaygroundScale and fades to m_overPlaygroundAlpha; on
            // leaving, both go back to 1.
            bool draggedCardIsOverPlayground = null != OmgMain.Playground.Board.CurrentMouseTarget;
            if (m_draggedCardIsOverPlayground != draggedCardIsOverPlayground)
            {
                GameObject visual = m_draggedCard.Visual;
                LeanTween.cancel(visual, m_scaleTweenId);

                if (draggedCardIsOverPlayground)
                {
                    Vector3 scale = new Vector3(m_overPlaygroundScale, m_overPlaygroundScale, m_overPlaygroundScale);
                    m_scaleTweenId = LeanTween.scale(visual, scale, m_overPlaygroundDuration).setEase(m_overPlaygroundCurve).id;

                    m_draggedCard.SetAlpha(m_overPlaygroundAlpha);
                }
                else
                {
                    m_scaleTweenId = LeanTween.scale(visual, Vector3.one, m_overPlaygroundDuration).setEase(m_dragCurve).id;

                    m_draggedCard.SetAlpha(1);
                }

                m_draggedCardIsOverPlayground = draggedCardIsOverPlayground;
            }

            bool dragCardIsSnapped = m_draggedCard.Snapped;
            if (m_draggedCardIsSnapped != dragCardIsSnapped)
            {
                GameObject visual = m_draggedCard.Visual;

                // When snapped, the card tilts to m_snapAngle and follows the snapped position.
                // When unsnapped, it turns back to 0 and follows the pointer. The drag blend is
                // cancelled because the snap tween now moves the card.
                float snapAngle = dragCardIsSnapped ? m_snapAngle : 0;

                LeanTween.cancel(visual, m_rotateTweenId);
                LeanTween.cancel(m_dragTweenId, true);

                m_dragTweenComplete = false;
                m_rotateTweenId = LeanTween.rotateZ(visual, snapAngle, m_snapDuration).setEase(m_snapCurve).setOnUpdate((float f) =>
                {
                    if (null != m_draggedCard)
                    {
                        Vector3 followPosition = dragCardIsSnapped ? m_draggedCard.GetFollowPosition(m_draggedCard.SnappedPosition) : m_draggedCard.GetFollowPosition(e.position);
                        m_draggedCard.SetFollowPosition(followPosition);
                    }
                }).setOnComplete(() =>
                {
                    m_dragTweenComplete = true;
                }).id;
                m_draggedCardIsSnapped = dragCardIsSnapped;
            }
        }
        else
        {
            GameObject visual = m_draggedCard.Visual;
            Vector2 visualPos = Camera.main.WorldToViewportPoint(visual.transform.position);
            // A card that can't be played may move only in the lower part of the screen. Past the
            // limit, the error event fires with m_dragEnabled and the drag is cancelled.
            if (visualPos.y >= m_dragInvalidLimit)
            {
                GameSingleton.Instance.OnCardDragError.SafeInvoke(m_draggedCard, m_dragEnabled);
                EndDrag(DragEndReason.Cancel);
                return;
            }
        }

        // After the blend or snap tween is done, the card follows the pointer directly on each
        // call.
        if (m_dragTweenComplete && !m_draggedCard.Snapped)
        {
            Vector3 followPosition = m_draggedCard.GetFollowPosition(e.position);
            m_draggedCard.SetFollowPosition(followPosition);
        }
    }

    protected void EndDrag(DragEndReason reason)
    {
        if (m_dragEndDeferred)
            return;

        m_canUpCard = true;
        m_hideCard = false;
        // Releasing over a card in the hand cancels the drag and previews the card under the
        // pointer. Over the same card, the return happens without tweening; over another card, it
        // tweens.
        if (null != m_pointerOverCard)
        {
            bool playDragSounds = m_draggedCard != m_pointerOverCard;
            CancelDrag(playDragSounds);
            StartPreview(m_pointerOverCard);
        }
        else if ((DragEndReason.Stop == reason) && m_draggedCard.Usable)
        {
            // Listeners of OnCardDragEnd fill in the state. Played ends the drag now, Deferred
            // waits for StopDragCallback, and neither cancels the drag.
            CardPlayingState cardPlayingState = new CardPlayingState(StopDragCallback);

            // Mouse position in world space at this controller's z, passed as the drop point.
            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition).WithZ(transform.position.z);

            GameSingleton.Instance.OnCardDragEnd.SafeInvoke(m_draggedCard, mousePosition, cardPlayingState);

            if (cardPlayingState.Deferred || cardPlayingState.Played)
            {
                OnCardPlayed.Invoke();
            }

            // Until the callback runs, m_draggedCard stays set and m_dragEndDeferred blocks
            // further ends, clicks and drag starts.
            m_dragEndDeferred = cardPlayingState.Deferred;

            if (!m_dragEndDeferred)
            { 
                if (cardPlayingState.Played)
                    StopDrag(true);
                else
                    CancelDrag(true);
            }
        }
        else
        {
            CancelDrag(true);
        }
    }

    protected void CancelDrag(bool tween)
    {
        // Raises the cancel event and then goes through the same cleanup as a finished drag.
        GameSingleton.Instance.OnCardDragCancelled.SafeInvoke(m_draggedCard);
        StopDrag(tween);
    }

    /// <summary>
    /// Given to CardPlayingState so a deferred play can end the drag once its listener is done.
    /// </summary>
    protected void StopDragCallback()
    {
        StopDrag(true);
    }

    /// <summary>
    /// Expects m_draggedCard to be set. It also stops any DragClick coroutine, so click-drag mode
    /// ends with the drag.
    /// </summary>
    protected void StopDrag(bool tween)
    {
        if (m_dragClickCoroutine != null)
        {
            StopCoroutine(m_dragClickCoroutine);
            m_dragClickCoroutine = null;
        }

        // A card whose play went through is left where it is. Any other card goes back to its
        // slot, follow mode, alpha and highlight, with a tween or at once.
        if (!m_draggedCard.IsBeingPlayed)
        {
            int cardIndex = GetCardIndex(m_draggedCard);
            
            GameObject visual = m_draggedCard.Visual;
            m_draggedCard.transform.SetSiblingIndex(cardIndex);
            m_draggedCard.IsFollowPosition = false;

            m_draggedCard.SetAlpha(1);
            m_draggedCard.SetHighlightEnabled(true);

            LeanTween.cancel(visual, m_moveTweenId);
            LeanTween.cancel(visual, m_rotateTweenId);
            LeanTween.cancel(visual, m_scaleTweenId);
            LeanTween.cancel(m_dragTweenId, true);

            if (tween)
            {
                m_moveTweenId = LeanTween.moveLocal(visual, m_draggedCard.OriginalVisualPosition, m_dragDurationOut).setEase(m_dragCurve).id;
                m_rotateTweenId = LeanTween.rotateLocal(visual, Vector3.zero, m_dragDurationOut).setEase(m_dragCurve).id;
                m_scaleTweenId = LeanTween.scale(visual, Vector3.one, m_dragDurationOut).setEase(m_dragCurve).id;
            }
            else
            {
                visual.transform.localPosition = m_draggedCard.OriginalVisualPosition;
                visual.transform.localRotation = Quaternion.identity;
                visual.transform.localScale = Vector3.one;
            }
        }

        OnDragStop.Invoke();
        m_dragEndDeferred = false;
        m_draggedCard = null;
    }

    /// <summary>
    /// Drives a click-started drag. It moves the card when the pointer moves and ends with a play
    /// attempt on a quick release. The loop also ends when the drag finishes elsewhere.
    /// </summary>
    protected System.Collections.IEnumerator DragClick(PointerEventData e)
    {
        bool mouseButton = Input.GetMouseButton(0);
        Vector2 mousePosition = e.position;

        do
        {
            if (e.position != mousePosition)
            {
                mousePosition = e.position;
                Drag(e);
            }

            bool currentMouseButton = Input.GetMouseButton(0);
            if (mouseButton != currentMouseButton)
            {
                mouseButton = currentMouseButton;
                if (!mouseButton)
                {
                    // For example, with a threshold of 0.5 s and a click at 10.0 s, a release at
                    // 10.3 s tries to play the card, while a release at 10.8 s is ignored and the
                    // card keeps following. Max with deltaTime allows at least one frame.
                    float clickDeltaTime = Time.realtimeSinceStartup - e.clickTime;
                    float clickThrehsold = Mathf.Max(Time.deltaTime, m_dragClickTimeThreshold);
                    if (clickDeltaTime <= clickThrehsold)
                    {
                        EndDrag(DragEndReason.Stop);
                        break;
                    }
                }
            }

            yield return null;
        }
        while (null != m_draggedCard);
        
        m_dragClickCoroutine = null;
    }

    /// <summary>
    /// Runs each frame while a touch preview or touch drag exists. It turns an upward swipe into a
    /// drag, moves the preview to the card under a sliding finger, and feeds an active drag.
    /// </summary>
    protected System.Collections.IEnumerator DragTouch(PointerEventData e)
    {
        do
        {
            if (null != m_previewedCard)
            {
                if (null == m_pointerOverCard && !m_dragForbidden)
                {
                    // The dot product of the movement direction with up measures how upward the
                    // swipe from the press point is. A swipe at least that upward, with no card
                    // under the finger, turns the preview into a drag.
                    Vector2 pointerMovement = e.position - e.pressPosition;
                    if (Vector2.Dot(pointerMovement.normalized, Vector2.up) >= m_touchDragThreshold)
                    {
                        CardView cardToDrag = m_previewedCard;

                        StopPreview(false);
                        StartDrag(cardToDrag, e);
                    }
                }
                else if (null != m_pointerOverCard && m_pointerOverCard != m_previewedCard)
                {
                    // Sliding onto another card switches the preview to it and marks the touch, so
                    // the higher touch-drag offset is used and the release closes the preview.
                    if (IsTouchEvent(e))
                    {
                        m_isDraggingOnCards = true;
                        m_currentPreviewOffset = m_previewTouchDragOffset;
                    }
                    
                    StopPreview(true);
                    StartPreview(m_pointerOverCard);
                }
            }

            // An active touch drag is updated every frame even if the finger hasn't moved.
            if (null != m_draggedCard && !m_dragForbidden)
            {
                Drag(e);
            }

            yield return null;
        }
        while (null != m_previewedCard || null != m_draggedCard);
        
        m_touchCoroutine = null;
    }

    private void Update()
    {
        if (PlayerPreferences.UseMobileUI)
        {
            // Only in mobile UI: a press while no card is under the pointer closes an open preview
            // and resets the tap toggles.
            if ((m_hoverCardCount <= 0) && (m_previewedCard != null))
            {
                if (Input.GetMouseButtonDown(0))
                {
                    m_canUpCard = true;
                    m_hideCard = false;
                    StopPreview(true);
                }
            }
        }
    }
}
