/*
 * A card slot in a list that relays pointer and drag input to the inherited action fields and
 * animates the attached card view as feedback. Each pointer event picks one of four graphic
 * states. setGraphicState then tweens the card dummy's scale and the view's highlight alpha and
 * colour toward that state. New and Modified show their markers, force full highlight and switch
 * the highlight colour to m_modifiedColor. Animation runs only while a card view is attached.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;

public class CardListCardSlot : CardListSlot, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerEnterHandler, IPointerExitHandler, ICancelHandler, IPointerDownHandler, IPointerUpHandler {
    private enum GraphicState {
        Normal,
        Hightlight,
        Pressed,
        Disable
    }

    [HeaderAttribute("Anim")]
    [SerializeField]
    protected float m_normalScale = 1.0f;
    [SerializeField]
    protected float m_highlightScale = 1.02f;
    [SerializeField]
    protected float m_pressedtScale = 0.98f;
    [SerializeField]
    protected float m_disableScale = 1.0f;

    [SerializeField]
    protected Text m_countText;
    [SerializeField]
    protected Transform m_countDummy;
    [SerializeField]
    protected GameObject m_newDummy;
    [SerializeField]
    protected GameObject m_modifiedDummy;
    [SerializeField]
    protected Color m_modifiedColor;

    /// <summary>
    /// Set to Normal on attach; the New and Modified setters replay it to refresh the highlight.
    /// </summary>
    private GraphicState m_state;

    /// <summary>
    /// Lets OnPointerUp go back to Highlight when the pointer is still over the slot, or to Normal
    /// when it has left.
    /// </summary>
    protected bool m_mouseOver = false;
    protected int m_count;
    protected bool m_forceHighlight = false;
    protected bool m_new = false;
    protected bool m_modified = false;

    public override int Count {
        get {
            return m_count;
        }
        set {
            m_count = value;
            // The badge shows only for positive counts, and its text reads for example "x 3".
            m_countDummy.gameObject.SetActive(m_count > 0);
            m_countText.text = "x " + m_count;
        }
    }
    public override bool New {
        get {
            return m_new;
        }
        set {
            m_new = value;
            m_newDummy.SetActive(m_new);
            // Either flag pins the highlight alpha at 1 whatever the state.
            m_forceHighlight = m_new || m_modified;
            setGraphicState(m_state, 0.2f);
        }
    }
    public override bool Modified {
        get {
            return m_modified;
        }
        set {
            m_modified = value;
            m_modifiedDummy.SetActive(m_modified);
            m_forceHighlight = m_new || m_modified;
            setGraphicState(m_state, 0.2f);
        }
    }

    private void Awake() {
        // The hold-down handler is optional; without it this slot never raises OnHoldDown.
        HoldDownPointerHandler inputs = GetComponent<HoldDownPointerHandler>();
        if(inputs != null) {
            inputs.OnPointerHoldDown += () => OnHoldDown.SafeInvoke();
        }
        m_modifiedDummy.SetActive(false);
        m_newDummy.SetActive(false);
    }

    #region Input overrides
    public override void AttachCardView(CardView cardView) {
        // Drops tweens still running on the dummy from a previous card view.
        LeanTween.cancel(m_cardDummy.gameObject);
        m_cardView = cardView;

        m_state = GraphicState.Normal;
    }

    public override void DetachCardView() {
        LeanTween.cancel(m_cardDummy.gameObject);
        // Restores scale and highlight so the detached view keeps none of this slot's feedback.
        m_cardDummy.localScale = Vector3.one;

        m_cardView.SetHighlightColorToDefault();
        m_cardView.SetHighlightAlpha(0.0f);

        m_cardView = null;
    }
    #endregion

    #region IBeginDragHandler implementation
    public void OnBeginDrag(PointerEventData eventData) {
        OnBeginDragging.SafeInvoke(eventData);
    }
    #endregion

    #region IDragHandler implementation
    public void OnDrag(PointerEventData eventData) {
        OnDragging.SafeInvoke(eventData);
    }
    #endregion

    #region IEndDragHandler implementation
    public void OnEndDrag(PointerEventData eventData) {
        OnEndDragging.SafeInvoke(eventData);
    }
    #endregion

    #region ICancelHandler implementation
    public void OnCancel(BaseEventData eventData) {
        setGraphicState(GraphicState.Normal, 0.1f);
    }
    #endregion

    #region IPointerDownHandler implementation
    public void OnPointerDown(PointerEventData eventData) {
        setGraphicState(GraphicState.Pressed, 0.1f);
    }
    #endregion

    #region IPointerEnterHandler implementation
    public void OnPointerEnter(PointerEventData eventData) {
        m_mouseOver = true;
        setGraphicState(GraphicState.Hightlight, 0.15f);

        OnMouseEnter.SafeInvoke(eventData);
    }
    #endregion

    #region IPointerExitHandler implementation
    public void OnPointerExit(PointerEventData eventData) {
        m_mouseOver = false;
        setGraphicState(GraphicState.Normal, 0.15f);

        OnMouseExit.SafeInvoke(eventData);
    }
    #endregion

    #region IPointerUpHandler implementation
    public void OnPointerUp(PointerEventData eventData) {
        if (m_mouseOver) {
            setGraphicState(GraphicState.Hightlight, 0.1f);
        } else {
            setGraphicState(GraphicState.Normal, 0.1f);
        }

        OnUp.SafeInvoke(eventData);
    }
    #endregion

    #region IPointerClickHandler implementation
    public void OnPointerClick(PointerEventData eventData) {
        // A click that ends a drag is ignored, so dropping a dragged card doesn't also count as a
        // click.
        if(eventData.dragging) {
            return;
        }

        OnClick.SafeInvoke(eventData);
    }
    #endregion

    private void setGraphicState(GraphicState state, float duration) {
        // Cancelling first makes each new state replace running tweens instead of stacking on
        // them; this happens even with no view.
        LeanTween.cancel(m_cardDummy.gameObject);

        if (m_cardView == null) {
            return;
        }

        Vector3 scale = Vector3.one;
        float ligthAlpha = 1.0f;
        switch (state) {
            case GraphicState.Normal: {
                    scale = Vector3.one * m_normalScale;
                    ligthAlpha = 0.0f;
                    break;
                }
            case GraphicState.Hightlight: {
                    scale = Vector3.one * m_highlightScale;
                    ligthAlpha = 1.0f;
                    break;
                }
            case GraphicState.Pressed: {
                    scale = Vector3.one * m_pressedtScale;
                    ligthAlpha = 1.0f;
                    break;
                }
            case GraphicState.Disable: {
                    scale = Vector3.one * m_disableScale;
                    ligthAlpha = 0.0f;
                    break;
                }
        }
        // New or modified slots stay fully lit in every state, including Normal and Disable.
        if (m_forceHighlight)
        {
            ligthAlpha = 1.0f;
        }

        // Colour and alpha tween from the view's current values, so an interrupted transition
        // continues smoothly.
        Color highlightColorDest = (m_new || m_modified) ? m_modifiedColor: m_cardView.HighlightDefaultColor;
        float highlightLightStart = m_cardView.HighlightAlpha;
        Color highlightColorStart = m_cardView.HighlightColor;

        LeanTween.scale(m_cardDummy.gameObject, scale, duration);
        // These null checks cover the view being detached while a tween is still running.
        LeanTween.value(m_cardDummy.gameObject, (float alpha) => {
            if(m_cardView != null) {
                m_cardView.SetHighlightAlpha(alpha);
            }
        }, highlightLightStart, ligthAlpha, duration);
        LeanTween.value(m_cardDummy.gameObject, (Color color) => {
            if(m_cardView != null) {
                m_cardView.SetHighlightColor(color);
            }
        }, highlightColorStart, highlightColorDest, duration);
    }
}
