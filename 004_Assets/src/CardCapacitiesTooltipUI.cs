using System;
using System.Collections;
using System.Collections.Generic;

using com.pelnerix.omg.data;

using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Datas.Cards;

using UnityEngine;
using UnityEngine.UI;
using CardTypeId = com.pelnerix.omg.data.CardTypeId;


/// <summary>
/// Tooltip listing a card's capacities and at most one linked card, parented under the card's
/// visual and fitted vertically to m_fitRect, with a staggered fade in and a fade out.
/// </summary>
public class CardCapacitiesTooltipUI : MonoBehaviour
{
    #region Nested Types

    public enum HorizontalAlignement
    {
        LEFT,
        RIGHT,
        AUTOMATIC
    }

    public enum VerticalAlignement
    {
        TOP,
        BOTTOM,
        MIDDLE,
        MIDDLE_CLIPPED
    }

    #endregion

    #region Fields

    [SerializeField]
    protected Canvas m_canvas;

    [SerializeField]
    protected RectTransform m_content;

    [SerializeField]
    protected RectTransform m_fitRect;

    [SerializeField]
    protected List<CardCapacityUI> m_capacityTooltips;

    private CardView m_cardView;
    private CardViewPool m_cardViewPool;

    public Action OnOpenComplete;

    public Action OnCloseComplete;

    private List<CardCapacityUI> m_linkedCardTooltip = new List<CardCapacityUI>();

    private VerticalAlignement m_vAlignement = VerticalAlignement.BOTTOM;
    private HorizontalAlignement m_hAlignement = HorizontalAlignement.RIGHT;

    private bool m_maskable;

    #endregion Fields

    #region Properties

    public CardView CardView
    {
        get { return m_cardView; }
    }

    public Canvas Canvas
    {
        get { return m_canvas; }
    }

    public bool Maskable
    {
        get { return m_maskable; }
        set
        {
            m_maskable = value;
            m_capacityTooltips.ForEach(t => t.gameObject.SetMaskable(value));
        }
    }
    #endregion Properties

    #region Methods

    private void Awake()
    {
        m_cardViewPool = new CardViewPool("CardCapacityTooltipPool_cardView");
    }

    private void OnDestroy()
    {
        if (m_cardViewPool != null)
        {
            m_cardViewPool.destroy();
        }
    }

    public void UpdateCanvasSorting()
    {
        if (m_cardView == null)
        {
            return;
        }

        Canvas layerCanvas = m_cardView.gameObject.GetComponentInParent<Canvas>();
        if (layerCanvas == null)
        {
            // A card outside any canvas borrows the root canvas's layer and sorting.
            layerCanvas = m_canvas.rootCanvas;
        }

        this.gameObject.layer = layerCanvas.gameObject.layer;
        m_canvas.overrideSorting = true;
        m_canvas.sortingLayerID = layerCanvas.sortingLayerID;
        // One above the card's canvas so the tooltip draws over the card it is attached to.
        m_canvas.sortingOrder = layerCanvas.sortingOrder + 1;
    }

    /// <summary>
    /// attachToCard to a parent Cardview. Will look in parent's cardView for capacity
    /// </summary>
    /// <param name="cardView"></param>
    /// <param name="capacitiesOverride">default = null, override card capacities</param>
    /// <param name="linkedCardOverride">default = null, override linked card capacities</param>
    /// <param name="vAlignement"></param>
    public void attachToCard(CardView cardView,
                             HorizontalAlignement hAlignement,
                             VerticalAlignement vAlignement = VerticalAlignement.BOTTOM,
                             IList<CardCapacity> capacitiesOverride = null,
                             CardDataAsset.LinkedCardCapacityDictionnary linkedCardOverride = null)
    {
        m_cardView = cardView;
        // Parenting happens before UpdateCanvasSorting, since sorting reads the canvas above
        // m_cardView.
        this.transform.SetParent(cardView.Visual.transform, false);
        this.transform.SetAsLastSibling();

        UpdateCanvasSorting();

        if (hAlignement == HorizontalAlignement.AUTOMATIC)
        {
            hAlignement = getBestHorizontalAlignement(cardView);
        }

        // An override replaces the card's own list entirely; an empty override still shows no
        // capacity rows.
        IList<CardCapacity> capacities = capacitiesOverride ?? cardView.TradingCard.CardDataAsset.Capacities;
        CardDataAsset.LinkedCardCapacityDictionnary linked = linkedCardOverride ?? cardView.TradingCard.CardDataAsset.LinkedCardCapacityDico;

        setInfo(capacities, linked, hAlignement, vAlignement);

        if (PlayerPreferences.Is4_3)
        {
            // In 4:3 the fit zone shrinks to 80%, which changes fitZoneHeight in UpdateContentPos.
            m_fitRect.transform.localScale = Vector3.one * 0.8f;
        }
    }

    private void setInfo(IList<CardCapacity> capacities, CardDataAsset.LinkedCardCapacityDictionnary linkedCard, HorizontalAlignement hAlignement, VerticalAlignement vAlignement)
    {
        m_hAlignement = hAlignement;
        m_vAlignement = vAlignement;

        // Every linked card view goes back to the pool before rows are rebuilt, so rows only drop
        // their reference here.
        m_cardViewPool.releaseAllItem();

        for (int i = 0; i < m_capacityTooltips.Count; ++i)
        {
            CardCapacityUI tooltip = m_capacityTooltips[i];
            tooltip.gameObject.SetActive(false);
        }

        for (int i = 0; i < m_linkedCardTooltip.Count; ++i)
        {
            CardCapacityUI tooltip = m_linkedCardTooltip[i];
            tooltip.releaseCardViewLinked();
            tooltip.gameObject.SetActive(false);
        }

        if (PlayerPreferences.CardTooltipsEnabled)
        {
            for (int index = 0; index < capacities.Count; ++index)
            {
                // Create rows as needed
                if (m_capacityTooltips.Count <= index)
                    m_capacityTooltips.Add(CreateTooltip());

                m_capacityTooltips[index].gameObject.SetActive(true);

                m_capacityTooltips[index].setInfo(capacities[index], m_hAlignement);
            }

            // With no capacity rows, the linked card is drawn inside its row; otherwise beside it.
            CardCapacityUI.CardMode cardMode = capacities.Count == 0 ? CardCapacityUI.CardMode.Inside : CardCapacityUI.CardMode.Side;
            int countLink = 0;
            foreach (KeyValuePair<LinkedCardCapacity, uint[]> pair in linkedCard)
            {
                for (int index = 0; index < pair.Value.Length; ++index)
                {
                    // Only the first id across all linked entries is shown; each further id only
                    // logs an error.
                    if (countLink <= 0)
                    {
                        // Create rows as needed
                        if (m_linkedCardTooltip.Count <= countLink)
                            m_linkedCardTooltip.Add(CreateTooltip());

                        TradingCardAsset cardAsset = GameSingleton.Instance.GetTradingCard((TradingCardId) pair.Value[index]);
                        bool isFree;
                        CardView linkedCardView = m_cardViewPool.getFreeItem(cardAsset.CardType, out isFree);
                        linkedCardView.SetCardInstance(new CardInstance((CardInstanceId)0, cardAsset), null, null);
                        linkedCardView.gameObject.SetActive(true);
                        // Card views the pool had to create get their collider off and no render
                        // fade; reused ones keep the settings they already have.
                        if (!isFree)
                        {
                            linkedCardView.EnableCollider(false);
                            linkedCardView.RttFadeDuration = 0f;
                        }

                        CardCapacityUI tooltip = m_linkedCardTooltip[countLink];
                        tooltip.transform.SetAsLastSibling();
                        tooltip.gameObject.SetActive(true);
                        tooltip.setInfo(pair.Key, linkedCardView, m_hAlignement, cardMode);
                    }
                    else
                    {
                        Debug.LogError("[CardCapacitiesTooltipUI] cannot display more than one linked card");
                    }
                    countLink++;
                }
            }
        }

        // Left alignment mirrors the whole tooltip on X; CardCapacityUI flips text and the linked
        // card back so they read normally.
        transform.localScale = new Vector3(m_hAlignement == HorizontalAlignement.RIGHT ? 1 : -1, 1, 1);
        // Runs after rows are toggled so the layout rebuild sees the final set.
        UpdateContentPos();
    }

    private CardCapacityUI CreateTooltip()
    {
        CardCapacityUI tooltip = Instantiate(m_capacityTooltips[0]);
        tooltip.transform.SetParent(m_content.transform, false);
        tooltip.gameObject.SetMaskable(m_maskable);
        return tooltip;
    }

    /// <summary>
    /// Depending on the size of the tooltip and the selected vertical alignment,
    /// update the content position and may clip the card in game (offset the anchored position in content).
    /// </summary>
    private void UpdateContentPos()
    {
        // rebuild the layout to get the added/removed element.
        LayoutRebuilder.ForceRebuildLayoutImmediate(m_content);

        // get necessary value
        // the height of the content
        float contentHeight = m_content.sizeDelta.y;
        // the height of the empty space inside the root canvas where we want the tooltip to be in
        float fitZoneHeight = m_fitRect.rect.height;
        // the height of rootCanvas (not top canvas but only the direct child canvas of the main camera)
        float rootCanvasHeight = (transform as RectTransform).rect.height;

        // if the content can fit in the empty space, it will fit anywhere so just reset the anchoredpos
        if (contentHeight <= fitZoneHeight)
        {
            // Example: content 300 high in a 400 zone needs no offset.
            m_content.anchoredPosition = new Vector2(m_content.anchoredPosition.x, 0f);
            return;
        }

        // if the content is smaller than the rootCanvas(smaller than the screeen) then it will fit somewhere in it.
        if (contentHeight < rootCanvasHeight)
        {
            // Example: content 600, zone 400, canvas 1000 gives an offset of 200, lifting the
            // content by the overflow so its bottom stays in the fit zone's span.
            float py = contentHeight - fitZoneHeight;
            m_content.anchoredPosition = new Vector2(m_content.anchoredPosition.x, py);
            return;
        }

        // the remaining will apply depending on the choosen alignement
        switch (m_vAlignement)
        {
            // this mean that the anchoredPos will align the content to the bottom of the pivot + offset so it can stay in the empty space
            case VerticalAlignement.BOTTOM:
                float py = contentHeight - fitZoneHeight;
                m_content.anchoredPosition = new Vector2(m_content.anchoredPosition.x, py);
                break;

            // this mean that the anchoredPos will align the content to the top of the pivot - offset so it can stay in the empty space
            case VerticalAlignement.TOP:
                // Content is taller than the screen here, so the canvas height rather than the
                // content height sets the offset.
                float pyz = rootCanvasHeight - fitZoneHeight;
                m_content.anchoredPosition = new Vector2(m_content.anchoredPosition.x, pyz);
                break;

            // this mean that the anchoredPos will align the content at the middle of the pivot + offset of the difference between the
            // two height so it can stay in the empty space
            // that mean this can go out of the screen at the top
            case VerticalAlignement.MIDDLE:
                // Example: canvas 1000, zone 400, content 1200 gives 1000 - 400 - 500 + 600 = 700.
                float pyt = rootCanvasHeight - fitZoneHeight - rootCanvasHeight / 2 + contentHeight / 2;
                m_content.anchoredPosition = new Vector2(m_content.anchoredPosition.x, pyt);
                break;

            // this mean that the anchoredPos will align the content at the middle of the pivot + offset of the difference between the
            // two height so it can stay in the empty space
            // that mean this cannot go out of the screen at the top becaause it clips the content
            case VerticalAlignement.MIDDLE_CLIPPED:
                float pyn = rootCanvasHeight - fitZoneHeight - rootCanvasHeight / 2 + contentHeight / 2;
                m_content.anchoredPosition = new Vector2(m_content.anchoredPosition.x, pyn);
                // check if out of bound
                Vector3[] contentWCs = new Vector3[4];
                m_content.GetWorldCorners(contentWCs);
                Vector3[] maskWCs = new Vector3[4];
                (m_canvas.rootCanvas.transform as RectTransform).GetWorldCorners(maskWCs);

                // Only one edge is corrected; content taller than the root canvas stays flush at
                // the bottom and overflows the top.
                float offset = 0;
                // if the bottom left corner is below the bottom mask corner
                if (contentWCs[0].y < maskWCs[0].y)
                {
                    offset = maskWCs[0].y - contentWCs[0].y;
                }else if (contentWCs[2].y > maskWCs[2].y)
                {
                    offset = maskWCs[2].y - contentWCs[2].y;
                }
                m_content.position = m_content.position + new Vector3(0, offset, 0);
                break;
        }
    }

    /// <summary>
    /// Each visible row starts step seconds after the previous one; the callback hangs on the last
    /// started tween, which ends last only if all rows share duration.
    /// </summary>
    public void Open(float delay = 0f, float duration = 0.2f, float step = 0.05f)
    {
        LTDescr descr = null;
        float currentDelay = delay;
        for (int i = 0; i < m_capacityTooltips.Count; i++)
        {
            CardCapacityUI CapacityUI = m_capacityTooltips[i];
            if (CapacityUI.gameObject.activeInHierarchy)
            {
                descr = CapacityUI.Open(currentDelay, duration);
                currentDelay += step;
            }
        }

        for (int i = 0; i < m_linkedCardTooltip.Count; i++)
        {
            CardCapacityUI CapacityUI = m_linkedCardTooltip[i];
            if (CapacityUI.gameObject.activeInHierarchy)
            {
                descr = CapacityUI.Open(currentDelay, duration);
                currentDelay += step;
            }
        }

        // With no visible rows OnOpenComplete is never raised.
        if (descr != null)
            descr.setOnComplete(() => OnOpenComplete.SafeInvoke());
    }

    public void Close(float delay = 0f, float duration = 0.1f)
    {
        LTDescr descr = null;
        for (int i = 0; i < m_capacityTooltips.Count; i++)
        {
            CardCapacityUI CapacityUI = m_capacityTooltips[i];
            if (CapacityUI.gameObject.activeInHierarchy)
            {
                // All rows fade together; the callback uses the last row's tween.
                descr = CapacityUI.Close(delay, duration);
            }
        }

        for (int i = 0; i < m_linkedCardTooltip.Count; i++)
        {
            CardCapacityUI CapacityUI = m_linkedCardTooltip[i];
            if (CapacityUI.gameObject.activeInHierarchy)
            {
                descr = CapacityUI.Close(delay, duration);
            }
        }

        // With no visible rows OnCloseComplete is never raised.
        if (descr != null)
            descr.setOnComplete(() => OnCloseComplete.SafeInvoke());
    }

    private HorizontalAlignement getBestHorizontalAlignement(CardView cardView)
    {
        GameObject visual = cardView.Visual;
        if (null == visual)
            return HorizontalAlignement.RIGHT;

        float x = visual.transform.position.x;

        // A card at or right of world X 0 gets its tooltip on the left, keeping it toward the
        // screen centre.
        return (x >= 0f) ? HorizontalAlignement.LEFT : HorizontalAlignement.RIGHT;
    }
    #endregion Methods
}
