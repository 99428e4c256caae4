using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Added at run time to a UI object to report a right click, or a press held at least
/// m_longPressDuration seconds (the touch equivalent).
/// </summary>
public class Clickable : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
{
    public event Action onRightClick;
    public event Action onLongPress;

    [SerializeField]
    private float m_longPressDuration = 0.8f;

    private float m_pressTime = -1f;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Right && onRightClick != null)
        {
            onRightClick();
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        m_pressTime = Time.unscaledTime;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        m_pressTime = -1f;
    }

    private void Update()
    {
        if (m_pressTime >= 0f && Time.unscaledTime - m_pressTime >= m_longPressDuration)
        {
            // One event per press: the press is forgotten once reported.
            m_pressTime = -1f;
            if (onLongPress != null) onLongPress();
        }
    }
}
