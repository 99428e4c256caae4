/*
 * Forwards drag and scroll events received by this object to the nearest ScrollRect above it, so a
 * child that handles these events does not block scrolling. The target is found in Awake and again
 * whenever the transform's parent changes.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DispatchEventsToParentScrollRect : MonoBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler
{
	private ScrollRect m_scrollRect;

	private bool HasScrolRect { get { return m_scrollRect != null; } }

	private void Awake()
	{
		OnTransformParentChanged();
	}

	private void OnTransformParentChanged()
	{
		// Passing true also finds a ScrollRect on an inactive ancestor. Index 0 is the closest
		// match, which can be one on this object itself.
		ScrollRect[] scrollRects = GetComponentsInParent<ScrollRect>(true);
		// When no ScrollRect is found, the previous target is kept.
		if (scrollRects.Length > 0)
		{
			m_scrollRect = scrollRects[0];
		}
	}

	public void OnInitializePotentialDrag(PointerEventData eventData)
	{
		// With no ScrollRect, every handler does nothing.
		if (!HasScrolRect)
			return;

		ExecuteEvents.Execute(m_scrollRect.gameObject, eventData, ExecuteEvents.initializePotentialDrag);
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		if (!HasScrolRect)
			return;

		ExecuteEvents.Execute(m_scrollRect.gameObject, eventData, ExecuteEvents.beginDragHandler);
	}

	public void OnDrag(PointerEventData eventData)
	{
		if (!HasScrolRect)
			return;

		ExecuteEvents.Execute(m_scrollRect.gameObject, eventData, ExecuteEvents.dragHandler);
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		if (!HasScrolRect)
			return;

		ExecuteEvents.Execute(m_scrollRect.gameObject, eventData, ExecuteEvents.endDragHandler);
	}

	public void OnScroll(PointerEventData eventData)
	{
		if (!HasScrolRect)
			return;

		ExecuteEvents.Execute(m_scrollRect.gameObject, eventData, ExecuteEvents.scrollHandler);
	}
}
