using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Added at run time to a UI object to turn its pointer enter, exit, down and up into events.
/// </summary>
public class EventListener : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler
{
    public event Action<PointerEventData> onPointerEnter;
    public event Action<PointerEventData> onPointerExit;
    public event Action<PointerEventData> onPointerDown;
    public event Action<PointerEventData> onPointerUp;

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (onPointerEnter != null) onPointerEnter(eventData);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (onPointerExit != null) onPointerExit(eventData);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (onPointerDown != null) onPointerDown(eventData);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (onPointerUp != null) onPointerUp(eventData);
    }
}
