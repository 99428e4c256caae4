/*
 * Relays every Unity EventSystem pointer and drag callback on this object to a matching C# event,
 * so other components can subscribe instead of implementing the handler interfaces. The only state
 * it keeps is MouseOver, set on enter and cleared on exit.
 */
using Pelnerix.Framework.Helpers.Extensions;
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class MouseHandler : MonoBehaviour, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler
{
	public event Action< PointerEventData > PointerEnter;
	public event Action< PointerEventData > PointerExit;
	public event Action< PointerEventData > PointerDown;
	public event Action< PointerEventData > PointerClick;
	public event Action< PointerEventData > PointerUp;
	public event Action< PointerEventData > BeginDrag;
	public event Action< PointerEventData > EndDrag;
	public event Action< PointerEventData > Drag;

	private bool m_mouseOver;

	public bool MouseOver { get { return this.m_mouseOver; } }

	public void OnBeginDrag( PointerEventData eventData )
	{
		BeginDrag.SafeInvoke( eventData );
	}

	public void OnDrag( PointerEventData eventData )
	{
		Drag.SafeInvoke( eventData );
	}

	public void OnEndDrag( PointerEventData eventData )
	{
		EndDrag.SafeInvoke( eventData );
	}

	public void OnPointerDown( PointerEventData eventData )
	{
		PointerDown.SafeInvoke( eventData );
	}

	public void OnPointerEnter( PointerEventData eventData )
	{
		PointerEnter.SafeInvoke( eventData );
		// The flag is updated after the event is raised, so PointerEnter and PointerExit
		// subscribers still see the previous MouseOver value.
		m_mouseOver = true;
	}

	public void OnPointerExit( PointerEventData eventData )
	{
		PointerExit.SafeInvoke( eventData );
		m_mouseOver = false;
	}

	public void OnPointerUp( PointerEventData eventData )
	{
		PointerUp.SafeInvoke( eventData );
	}

	public void OnPointerClick( PointerEventData eventData )
	{
		PointerClick.SafeInvoke( eventData );
	}
}
