/*
 * Drives the hover, press, selection and disabled look of one mulligan card and reports click,
 * enter and exit through Action callbacks. Pointer handlers only record the mouse state and the
 * hover flag, then call updateState. updateState combines interactable, mouse state and selected
 * into one of eight graphic states. setGraphicState cancels the previous transition and starts
 * three 0.1 s LeanTween tweens, for scale, tint colour and highlight alpha, on the card's
 * CardView. resetToOriginalState snaps the visuals back without touching the stored flags.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.EventSystems;

public class MulliganCardViewController : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler, ICancelHandler, IPointerDownHandler, IPointerUpHandler
{
    private const float TRANSITION_DURATION = 0.1f;
    
    /// <summary>
    /// Ids of the running tweens, kept so cancelTweens can stop a half-finished transition before a
    /// new one starts.
    /// </summary>
    private int m_scaleTweenId;
    private int m_colorTweenId;
    private int m_highlightTweenId;
    /// <summary>
    /// The deltas add to or subtract from a base scale: hovered unselected gives 1.03, pressed
    /// selected gives 0.9 − 0.03 = 0.87.
    /// </summary>
    private Vector3 NORMAL_SCALE = new Vector3(1f, 1f, 1f);
    private Vector3 SELECTED_SCALE = new Vector3(0.9f, 0.9f, 0.9f);
    private Vector3 HIGHTLIGHT_DELTA_SCALE = new Vector3(0.03f, 0.03f, 0.03f);
    private Vector3 PRESSED_DELTA_SCALE = new Vector3(0.03f, 0.03f, 0.03f);
    /// <summary>
    /// Starts as Normal, the enum's first value, until a pointer event arrives.
    /// </summary>
    private MouseState m_currentMouseState;
    private CardView m_cardView;
    private bool m_selected = false;
    private bool m_mouseOver = false;
    private bool m_interactable = true;
    
    public Action<MulliganCardViewController> OnClick;
    public Action<MulliganCardViewController> OnEnter;
    public Action<MulliganCardViewController> OnExit;

    public float TransitionDuration
    {
        get { return TRANSITION_DURATION; }
    }
    public CardView CardView
    {
        get
        {
            // The CardView is looked up once on this GameObject and cached.
            if (m_cardView == null)
            {
                m_cardView = GetComponent<CardView>();
            }
            return m_cardView;
        }
    }
    public bool MouseOver
    {
        get { return m_mouseOver; }
    }
    public bool Interactable
    {
        get { return m_interactable; }
        // Setting the flag re-applies the look at once; the mouse state is kept, so re-enabling
        // restores the hover or press look.
        set
        {
            m_interactable = value;
            updateState();
        }
    }
    public bool Selected
    {
        get { return m_selected; }
        set
        {
            m_selected = value;
            updateState();
        }
    }

    /// <summary>
    /// Recorded even when not interactable; updateState then shows the disabled look instead.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        m_currentMouseState = MouseState.Pressed;
        updateState();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        m_mouseOver = true;
        m_currentMouseState = MouseState.Hightlight;
        updateState();
        OnEnter.SafeInvoke(this);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        m_mouseOver = false;
        m_currentMouseState = MouseState.Normal;
        updateState();
        OnExit.SafeInvoke(this);
    }

    /// <summary>
    /// Clears hover like an exit but does not raise OnExit.
    /// </summary>
    public void OnCancel(BaseEventData eventData)
    {
        m_mouseOver = false;
        m_currentMouseState = MouseState.Normal;
        updateState();
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // Returns to the hover look if the pointer is still over the card when released, otherwise
        // to the normal look.
        m_currentMouseState = m_mouseOver ? MouseState.Hightlight : MouseState.Normal;
        updateState();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Clicks on a disabled card, or at the end of a drag, never reach OnClick.
        if (!m_interactable)
        {
            return;
        }

        if (eventData.dragging)
        {
            return;
        }

        OnClick.SafeInvoke(this);
    }

    private void updateState()
    {
        // A disabled card ignores the mouse state entirely and shows only its selected or
        // unselected disabled look.
        if (m_interactable)
        {
            switch (m_currentMouseState)
            {
                case MouseState.Normal:
                    setGraphicState(m_selected ? GrapghicState.NormalSelected : GrapghicState.Normal);
                    break;
                case MouseState.Hightlight:
                    setGraphicState(m_selected ? GrapghicState.HightlightSelected : GrapghicState.Hightlight);
                    break;
                case MouseState.Pressed:
                    setGraphicState(m_selected ? GrapghicState.PressedSelected : GrapghicState.Pressed);
                    break;
            }
        }
        else
        {
            setGraphicState(m_selected ? GrapghicState.DisableSelected : GrapghicState.Disable);
        }
    }

    private void setGraphicState(GrapghicState state)
    {
        // Cancelling first keeps an older transition from fighting the new targets.
        cancelTweens();

        // These defaults are replaced by each case below.
        Vector3 targetScale = NORMAL_SCALE;
        Color targetColor = Color.white;
        float targetHighLightAlpha = 1f;

        switch (state)
        {
            case GrapghicState.Normal:
                targetScale = NORMAL_SCALE;
                targetColor = Color.white;
                // Only the unselected hover and press looks show the highlight (alpha 1); every
                // selected or disabled look hides it.
                targetHighLightAlpha = 0f;
                break;
            case GrapghicState.Hightlight:
                targetScale = NORMAL_SCALE + HIGHTLIGHT_DELTA_SCALE;
                targetColor = Color.white;
                targetHighLightAlpha = 1f;
                break;
            case GrapghicState.Pressed:
                targetScale = NORMAL_SCALE - PRESSED_DELTA_SCALE;
                targetColor = Color.white;
                targetHighLightAlpha = 1f;
                break;
            case GrapghicState.Disable:
                targetScale = NORMAL_SCALE;
                targetColor = new Color(0.6f, 0.6f, 0.5f);
                targetHighLightAlpha = 0f;
                break;
            case GrapghicState.NormalSelected:
                targetScale = SELECTED_SCALE;
                targetColor = new Color(0.4f, 0.4f, 0.4f);
                targetHighLightAlpha = 0f;
                break;
            case GrapghicState.HightlightSelected:
                targetScale = SELECTED_SCALE + HIGHTLIGHT_DELTA_SCALE;
                targetColor = new Color(0.4f, 0.4f, 0.4f);
                targetHighLightAlpha = 0f;
                break;
            case GrapghicState.PressedSelected:
                targetScale = SELECTED_SCALE - PRESSED_DELTA_SCALE;
                targetColor = new Color(0.4f, 0.4f, 0.4f);
                targetHighLightAlpha = 0f;
                break;
            case GrapghicState.DisableSelected:
                targetScale = SELECTED_SCALE;
                targetColor = new Color(0.7f, 0.7f, 0.7f);
                targetHighLightAlpha = 0f;
                break;
        }
        
        // The current colour and alpha are captured so a transition interrupted midway continues
        // from where it stopped, not from a fixed start.
        Color originalColor = CardView.Color;
        float originalHighlightAlpha = CardView.HighlightAlpha;
            
        m_scaleTweenId =  LeanTween.scale(gameObject, targetScale, TRANSITION_DURATION).id;
        // The colour tween runs a 0→1 factor and lerps between the captured and target colours,
        // while the highlight tween drives the alpha value directly.
        m_colorTweenId = LeanTween.value(gameObject, delegate(float a) { CardView.SetColor(Color.Lerp( originalColor, targetColor, a)); }, 0f, 1f, TRANSITION_DURATION).id; 
        m_highlightTweenId =  LeanTween.value(gameObject, delegate(float a) { CardView.SetHighlightAlpha(a); }, originalHighlightAlpha, targetHighLightAlpha, TRANSITION_DURATION).id;
            
    }

    private void cancelTweens()
    {
        LeanTween.cancel(gameObject, m_scaleTweenId);
        LeanTween.cancel(gameObject, m_colorTweenId);
        LeanTween.cancel(gameObject, m_highlightTweenId);
    }

    /// <summary>
    /// Jumps straight to full scale, white tint and no highlight; selected, interactable and the
    /// mouse state are left as they were, so the next updateState applies them again.
    /// </summary>
    public void resetToOriginalState()
    {
        cancelTweens();
        CardView.transform.localScale = NORMAL_SCALE;
        CardView.SetColor(Color.white);
        CardView.SetHighlightAlpha(0);
    }

    private enum MouseState
    {
        Normal,
        Hightlight,
        Pressed,
    }

    /// <summary>
    /// One entry for each pairing of the three mouse states plus disabled with selected or
    /// unselected.
    /// </summary>
    private enum GrapghicState
    {
        Normal,
        Hightlight,
        Pressed,
        Disable,
        NormalSelected,
        HightlightSelected,
        PressedSelected,
        DisableSelected,
        
    }
}
