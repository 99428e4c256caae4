/*
 * Shows a single enlarged, non-interactive card preview at a requested screen position, keeps it
 * inside a limiting rectangle, fades it in and out through a CanvasGroup and pins a capacities
 * tooltip beside it. Card views come from a pool owned by this component. ShowPreview takes a
 * view, HidePreview fades it and returns it when the fade completes, and a new ShowPreview while a
 * preview is visible releases the old view at once. All fades are LeanTween tweens on this
 * gameObject, so each call cancels the previous tween first.
 */
using UnityEngine;

public class DeckCardPreview : MonoBehaviour
{
    [SerializeField]
    protected RectTransform m_screenLimit;
    [SerializeField]
    private RectTransform m_cardScaleDummy;
    [SerializeField]
    private CanvasGroup m_canvasGroup;

    private CardViewPool m_cardViewPool;

    private CardView m_currentCardView;

    /// <summary>
    /// The tooltip is created lazily on the first ShowPreview, reused for every later preview and
    /// destroyed in OnDestroy.
    /// </summary>
    private CardCapacitiesTooltipUI m_cardCapacityTooltip;

    void Awake()
    {
        m_cardViewPool = new CardViewPool("DeckCardPreviewPool_cardview");
    }

    void OnDestroy()
    {
        if (m_cardViewPool != null)
        {
            m_cardViewPool.destroy();
        }
        if (m_cardCapacityTooltip != null)
        {
            Destroy(m_cardCapacityTooltip.gameObject);
            m_cardCapacityTooltip = null;
        }
    }

    public void ShowPreview(TradingCardAsset card, Vector3 pos, float delay, float duration)
    {
        // Cancelling also drops a pending hide tween so that its onHideComplete never runs; the
        // release just below takes its place.
        LeanTween.cancel(this.gameObject);
        if (m_currentCardView != null)
        {
            // force the release of the card and skip the animations
            onHideComplete();
            // Zero delay and zero duration make the swap from one card to the next immediate.
            delay = 0;
            duration = 0;
        }
        m_currentCardView = setupCard(card);

        // make sure the top-left corner is where we want it
        var cardSize = ((m_currentCardView.transform as RectTransform).rect);
        // The position is shifted by half the card's scaled size to the left and downward; a 200
        // by 300 card with a lossy scale of 0.5 moves by (-50, -75).
        pos += Vector3.Scale(new Vector3(-cardSize.width / 2, -cardSize.height / 2), m_currentCardView.transform.lossyScale);
        m_currentCardView.transform.position = pos;

        // then correct for the screen content
        var correctedAmountUI = InsideScreenCorrection(m_screenLimit, m_currentCardView.Visual.transform as RectTransform);
        // The correction is measured on the card's Visual rect but added to the root's position.
        pos += (Vector3)correctedAmountUI;

        float start = 0;
        m_currentCardView.transform.position = pos;
        m_canvasGroup.alpha = start;
        // The group alpha fades linearly from 0 to 1 after the delay.
        LeanTween.value(this.gameObject, (a) => { m_canvasGroup.alpha = a; }, start, 1.0f, duration).setDelay(delay).setEase(LeanTweenType.linear);

        // tooltip
        if (m_cardCapacityTooltip == null)
        {
           m_cardCapacityTooltip = Instantiate(OmgMain.TooltipFactory.CardCapacityTooltip);
        }
        m_cardCapacityTooltip.attachToCard(
            m_currentCardView,
            CardCapacitiesTooltipUI.HorizontalAlignement.LEFT,
            CardCapacitiesTooltipUI.VerticalAlignement.MIDDLE_CLIPPED,
            null,
            null
        );
        // The tooltip uses the same delay and duration so that it appears together with the card.
        m_cardCapacityTooltip.Open(delay, duration, 0f);
    }

    public void HidePreview(float delay, float duration)
    {
        // Returning here when nothing is shown also prevents an onHideComplete call that would
        // have no card to release.
        if (m_currentCardView == null)
            return;
        LeanTween.cancel(this.gameObject);
        // The fade starts from the current alpha, so hiding during a fade-in does not jump.
        float start = m_canvasGroup.alpha;
        LeanTween.value(this.gameObject, (a) => { m_canvasGroup.alpha = a; }, start, 0.0f, duration).setDelay(delay).setEase(LeanTweenType.linear).setOnComplete(onHideComplete);
        if (m_cardCapacityTooltip != null)
        {
            m_cardCapacityTooltip.Close(delay, duration);
        }
    }

    void onHideComplete()
    {
        if (m_currentCardView == null)
        {
            Debug.LogError("[DeckCardPreview] currentCardView is null during release, this should not happend");
            return;
        }
        // Returning the view to the pool is what lets the next setupCard hand it out again.
        m_cardViewPool.releaseItem(m_currentCardView);
        m_currentCardView = null;
    }

    /// <summary>
    /// Make sure the card we want to display is inside the screen limit
    /// </summary>
    Vector2 InsideScreenCorrection (RectTransform screen, RectTransform movable)
    {
        // find corners screen coordinates
        Vector3[] movableCardScreenCorners = new Vector3[4];
        // GetWorldCorners fills the corners as bottom-left, top-left, top-right and bottom-right,
        // so index 0 holds the minimum and index 2 the maximum on each axis.
        movable.GetWorldCorners(movableCardScreenCorners);
        Vector3[] screenLimitCorners = new Vector3[4];
        screen.GetWorldCorners(screenLimitCorners);

        // we need to find the vector to move the card by to bring it inside the screen in case it is out
        Vector2 correctedAmount = Vector2.zero;

        // Left overflow is checked before right, so a card wider than the limit is aligned to the
        // left edge, and bottom is preferred over top in the same way. A card whose left edge is
        // at x = -20, against a limit at 0, gets a correction of +20.
        if(movableCardScreenCorners[0].x < screenLimitCorners[0].x )
        {
            correctedAmount.x = screenLimitCorners[0].x - movableCardScreenCorners[0].x;
        }
        else if(movableCardScreenCorners[2].x > screenLimitCorners[2].x)
        {
            correctedAmount.x = screenLimitCorners[2].x - movableCardScreenCorners[2].x;
        }
        if (movableCardScreenCorners[0].y < screenLimitCorners[0].y)
        {
            correctedAmount.y = screenLimitCorners[0].y - movableCardScreenCorners[0].y;
        }
        else if (movableCardScreenCorners[2].y > screenLimitCorners[2].y)
        {
            correctedAmount.y = screenLimitCorners[2].y - movableCardScreenCorners[2].y;
        }
        return correctedAmount;
    }

    CardView setupCard(TradingCardAsset card)
    {
        bool isNewItem;
        CardView cardView = m_cardViewPool.getFreeItem(card.CardType, out isNewItem);

        // Passing false for worldPositionStays keeps the card's local layout under the scale
        // dummy, and resetting the scale undoes any scale left from earlier use.
        cardView.transform.SetParent(m_cardScaleDummy, false);
        cardView.transform.localScale = Vector3.one;
        // A CardInstance with the NONE id wraps the asset for display only.
        cardView.SetCardInstance(new CardInstance(CardInstanceId.NONE, card), null, null);
        cardView.gameObject.SetActive(true);
        // These settings are applied only when the pool creates the view, and reused views are
        // expected to still carry them.
        if (isNewItem)
        {
            var group = cardView.GetComponent<CanvasGroup>();
            group.interactable = false;
            group.blocksRaycasts = false;
            cardView.EnableCollider(false);
            cardView.RttFadeDuration = 0;
        }
        return cardView;
    }
}
