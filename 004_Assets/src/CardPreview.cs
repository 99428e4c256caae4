/*
 * Shows a pooled card view as an animated preview. showPreview takes a view from a CardViewUIPool
 * created in Awake and grows it from a start point to a target point, corrected to stay inside
 * m_screenLimit. It also fades the view in and attaches a capacity tooltip. hideCard plays the
 * reverse animation and returns the view to the pool when it ends. Only one preview exists at a
 * time, because a new call releases the previous view and tooltip first.
 */
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class CardPreview : MonoBehaviour
{
    /// <summary>
    /// Area the preview's visual must stay inside; InsideScreenCorrection measures against its
    /// world corners.
    /// </summary>
    [SerializeField]
    protected RectTransform m_screenLimit;

    private CardViewUIPool m_cardDragPool;
    private CardView m_currentCardView;
    /// <summary>
    /// Start point and start scale, saved so hideCard can animate back to them.
    /// </summary>
    private Vector3 m_startPos;
    private Vector3 m_startScale;
    private CardCapacitiesTooltipUI m_cardCapacityTooltip;

    /// <summary>
    /// Final uniform scale of the preview.
    /// </summary>
    [SerializeField]
    protected float m_previewCardScale = 1f;

    public CardView CurrentCardView
    {
        get { return m_currentCardView; }
    }

    public bool IsInPreview
    {
        get { return m_currentCardView != null; }
    }

    private void Awake()
    {
        m_cardDragPool = CardViewUIPool.init();
    }

    private void OnDestroy()
    {
        if (m_cardDragPool != null)
        {
            Destroy(m_cardDragPool.gameObject);
        }
    }

    public void showPreview(TradingCardAsset card, Vector3 fromPosition, Vector3 toPosition, float delay, float duration)
    {
        if (m_currentCardView != null)
        {
            // Running tweens on the old view are cancelled before it goes back to the pool.
            LeanTween.cancel(m_currentCardView.gameObject);
            m_cardDragPool.releaseCardView(m_currentCardView);
            m_currentCardView = null;
        }
        if (m_cardCapacityTooltip != null)
        {
            Destroy(m_cardCapacityTooltip.gameObject);
            m_cardCapacityTooltip = null;
        }

        m_currentCardView = setupCard(card);
        // The card is placed at its final scale and target first, so the screen correction
        // measures the visual where it will end up.
        m_currentCardView.transform.localScale = Vector3.one * m_previewCardScale;
        m_currentCardView.transform.position = toPosition;

        // Example: a visual whose left edge lands at x = -5 inside a limit starting at -4 is
        // shifted by +1 on x.
        Vector2 correction = InsideScreenCorrection(m_screenLimit, m_currentCardView.Visual.transform as RectTransform);
        toPosition += (Vector3)correction;

        // The card is then reset to scale 0.01 at the start point and made invisible, for the
        // tweens to animate from.
        m_startPos = fromPosition;
        m_startScale = Vector3.one * 0.01f;
        m_currentCardView.transform.localScale = m_startScale;
        m_currentCardView.transform.position = fromPosition;
        m_currentCardView.SetAlpha(0f);

        // Scale, move and linear fade all start after delay and last duration.
        LeanTween.scale(m_currentCardView.gameObject, Vector3.one * m_previewCardScale, duration).setDelay(delay);
        LeanTween.move(m_currentCardView.gameObject, toPosition, duration).setDelay(delay);
        LeanTween.value(m_currentCardView.gameObject, (float alpha) => { m_currentCardView.SetAlpha(alpha); }, 0f, 1f, duration).setDelay(delay).setEase(LeanTweenType.linear);

        m_cardCapacityTooltip = Instantiate<CardCapacitiesTooltipUI>(OmgMain.TooltipFactory.CardCapacityTooltip);
        m_cardCapacityTooltip.attachToCard(m_currentCardView, CardCapacitiesTooltipUI.HorizontalAlignement.AUTOMATIC, CardCapacitiesTooltipUI.VerticalAlignement.BOTTOM, null);
        // The tooltip opens after delay + duration, once the card has arrived.
        m_cardCapacityTooltip.Open(delay + duration);
    }

    public void hideCard(float delay, float duration)
    {
        if (m_currentCardView != null)
        {
            LeanTween.scale(m_currentCardView.gameObject, m_startScale, duration).setDelay(delay);
            LeanTween.move(m_currentCardView.gameObject, m_startPos, duration).setDelay(delay);
            // The fade-out takes two thirds of the duration, so the card is invisible before it
            // finishes shrinking.
            LeanTween.value(m_currentCardView.gameObject, (float alpha) => { m_currentCardView.SetAlpha(alpha); }, 1f, 0f, duration / 1.5f).setDelay(delay).setEase(LeanTweenType.linear);
            // When the animation ends, the view is released and the preview cleared; the closure
            // reads the field at that moment.
            LeanTween.delayedCall(m_currentCardView.gameObject, delay + duration, () =>
            {
                LeanTween.cancel(m_currentCardView.gameObject);
                m_cardDragPool.releaseCardView(m_currentCardView);
                m_currentCardView = null;
            });
        }
        // The tooltip is destroyed right away, without waiting for the animation.
        if (m_cardCapacityTooltip != null)
        {
            Destroy(m_cardCapacityTooltip.gameObject);
            m_cardCapacityTooltip = null;
        }
    }

    /// <summary>
    /// Returns the shift that moves movable back inside screen on each axis. GetWorldCorners gives
    /// bottom-left at index 0 and top-right at index 2. The lower bound is checked first, so an
    /// element larger than the area is aligned on its left or bottom edge.
    /// </summary>
    private Vector2 InsideScreenCorrection(RectTransform screen, RectTransform movable)
    {
        Vector3[] movableCorners = new Vector3[4];
        movable.GetWorldCorners(movableCorners);
        Vector3[] screenCorners = new Vector3[4];
        screen.GetWorldCorners(screenCorners);

        Vector2 correction = Vector2.zero;
        if (movableCorners[0].x < screenCorners[0].x)
        {
            correction.x = screenCorners[0].x - movableCorners[0].x;
        }
        else if (movableCorners[2].x > screenCorners[2].x)
        {
            correction.x = screenCorners[2].x - movableCorners[2].x;
        }

        if (movableCorners[0].y < screenCorners[0].y)
        {
            correction.y = screenCorners[0].y - movableCorners[0].y;
        }
        else if (movableCorners[2].y > screenCorners[2].y)
        {
            correction.y = screenCorners[2].y - movableCorners[2].y;
        }
        return correction;
    }

    /// <summary>
    /// Takes a view of the card's type from the pool, parents it here without keeping its world
    /// position and binds a new CardInstance with id 0.
    /// </summary>
    private CardView setupCard(TradingCardAsset card)
    {
        CardView cardView = m_cardDragPool.getCardView(card.CardType);
        cardView.transform.SetParent(transform, false);
        cardView.SetCardInstance(new CardInstance((CardInstanceId)0, card), null, null);
        cardView.gameObject.SetActive(true);
        cardView.EnableCollider(false);
        // Only freshly instantiated views get their CanvasGroup made non-interactive and
        // transparent to raycasts; reused views are left as they are.
        if (m_cardDragPool.LastCardCreated)
        {
            CanvasGroup canvasGroup = cardView.GetComponent<CanvasGroup>();
            canvasGroup.interactable = false;
            canvasGroup.blocksRaycasts = false;
        }
        return cardView;
    }
}
