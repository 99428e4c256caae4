/*
 * Raises OnPointerHoldDown once when a pointer stays pressed on this UI object for m_holdTime
 * seconds. Pointer up, the start of a drag or a cancel event stops the count. Update adds frame
 * time while the hold flag is set.
 */
using Pelnerix.Framework.Helpers.Extensions;
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class HoldDownPointerHandler : MonoBehaviour, IPointerDownHandler, IBeginDragHandler, ICancelHandler, IPointerUpHandler {
    
    /// <summary>
    /// Seconds the press must last.
    /// </summary>
    [SerializeField] private float m_holdTime = 2f;

    private bool m_isHolding = false;
    private float m_startTimer = 0f;

    public Action OnPointerHoldDown;

    /// <summary>
    /// Uses scaled frame time. The flag is cleared before invoking, so one press fires only once.
    /// At 60 fps the default 2 s takes about 120 frames.
    /// </summary>
    private void Update() {
        if (m_isHolding) {
            m_startTimer += Time.deltaTime;
            if (m_startTimer >= m_holdTime) {
                m_isHolding = false;
                OnPointerHoldDown.SafeInvoke();
            }
        }
    }

    public void OnCancel(BaseEventData eventData) {
        m_isHolding = false;
    }

    /// <summary>
    /// Each new press restarts the count from zero.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData) {
        m_isHolding = true;
        m_startTimer = 0;
    }

    public void OnPointerUp(PointerEventData eventData) {
        m_isHolding = false;
    }

    public void OnBeginDrag(PointerEventData eventData) {
        m_isHolding = false;
    }
}
