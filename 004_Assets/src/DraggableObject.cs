/*
 * Base for elements that can be dragged while sitting inside a ScrollRect. A drag first scrolls
 * the parent. Once the pointer has moved sideways by at least m_dragInScrollThreashold, the scroll
 * drag ends and the subclass's Dispatch methods take over for the rest of the gesture. With no
 * ScrollRect above, every event goes straight to the subclass. Two flags track which side is being
 * dragged, and OnEndDrag closes whichever is open.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public abstract class DraggableObject : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{	
    [SerializeField] protected float m_dragInScrollThreashold;

    private ScrollRect m_parentScrollRect;
    private bool m_draggingScrollRect;
    private bool m_draggingElementInScrollRect;

    /// <summary>
    /// The start point in this element's local space; only its x coordinate is compared against
    /// later drag positions.
    /// </summary>
    private Vector2 m_startDraggingPos;

    /// <summary>
    /// m_parentScrollRect is refreshed here and looked up at the start of a drag when not yet set,
    /// so an element with no scroll rect above it drags the element directly.
    /// </summary>
    protected virtual void OnTransformParentChanged()
    {
        m_parentScrollRect = GetComponentInParent<ScrollRect>();
    }

    public virtual void OnBeginDrag(PointerEventData eventData)
    {
        if (m_parentScrollRect == null)
            m_parentScrollRect = GetComponentInParent<ScrollRect>();
        if (m_parentScrollRect != null)
        {    
            m_parentScrollRect.OnBeginDrag(eventData);
            m_draggingScrollRect = true;

            Vector2 localPos;
            bool foundLocalPos = RectTransformUtility.ScreenPointToLocalPointInRectangle(this.transform as RectTransform, eventData.position, eventData.pressEventCamera, out localPos);
            if (foundLocalPos)
            {
                m_startDraggingPos = localPos;
            }
            else
            {
                // If the screen point can't be mapped, the start falls back to the local origin.
                m_startDraggingPos = Vector2.zero;
            }
        }
        else
            DispatchOnBeginDragEvent(eventData);
    }

    public virtual void OnDrag(PointerEventData eventData)
    {
        if (m_parentScrollRect != null)
        {
            if (m_draggingScrollRect)
            {
                // Leaving the ScrollRect's rectangle ends the scroll drag, and it does not resume
                // if the pointer comes back, because only OnBeginDrag sets the flag.
                bool inParent = RectTransformUtility.RectangleContainsScreenPoint(m_parentScrollRect.transform as RectTransform, eventData.position, eventData.pressEventCamera);
                if (inParent)
                {
                    m_parentScrollRect.OnDrag(eventData);
                }
                else
                {
                    m_draggingScrollRect = false;
                    m_parentScrollRect.OnEndDrag(eventData);
                }
            }

            if (!m_draggingElementInScrollRect)
            {
                Vector2 localPos;
                bool foundLocalPos = RectTransformUtility.ScreenPointToLocalPointInRectangle(this.transform as RectTransform, eventData.position, eventData.pressEventCamera, out localPos);
                if (foundLocalPos)
                {
                    var deltaX = Mathf.Abs(localPos.x - m_startDraggingPos.x);
                    // With a threshold of 30, a start at x = 10 and a pointer at x = 45 give a
                    // deltaX of 35, so the element takes the drag; vertical movement never counts.
                    if (deltaX >= m_dragInScrollThreashold)
                    {
                        m_draggingElementInScrollRect = true;

                        // The scroll drag ends first, so the ScrollRect and the element never move
                        // together.
                        if (m_draggingScrollRect)
                        {
                            m_draggingScrollRect = false;
                            m_parentScrollRect.OnEndDrag(eventData);
                        }

                        // Begin and the first drag go out in the same call, so the subclass
                        // receives a complete sequence.
                        DispatchOnBeginDragEvent(eventData);
                        DispatchOnDragEvent(eventData);
                    }
                }
            }
            else
            {
                DispatchOnDragEvent(eventData);
            }
        }
        else
            DispatchOnDragEvent(eventData);
    }

    public virtual void OnEndDrag(PointerEventData eventData)
    {
        if (m_parentScrollRect != null)
        {
            if (m_draggingScrollRect)
            {
                m_draggingScrollRect = false;
                m_parentScrollRect.OnEndDrag(eventData);
            }

            // End reaches the subclass only if the element took over; a drag that only scrolled
            // ends without calling the subclass.
            if (m_draggingElementInScrollRect)
            {
                m_draggingElementInScrollRect = false;
                DispatchOnEndDragEvent(eventData);
            }
        }
        else
            DispatchOnEndDragEvent(eventData);
    }

    protected abstract void DispatchOnBeginDragEvent(PointerEventData eventData);
    protected abstract void DispatchOnEndDragEvent(PointerEventData eventData);
    protected abstract void DispatchOnDragEvent(PointerEventData eventData);	        	
}
