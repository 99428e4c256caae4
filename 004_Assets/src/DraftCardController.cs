/*
 * Drives a draft card's hover, press, selected and disabled look from Unity pointer events. Each
 * pointer handler records a mouse state and calls UpdateState, which combines it with the selected
 * and interactable flags into one GraphicState. SetGraphicState then tweens the parent object's
 * scale, the card view's color and its highlight alpha over 0.1 seconds. Clicks reach OnClick only
 * while interactable and not dragging, and enter and exit also raise OnEnter and OnExit. Nothing
 * visual changes until CardView is assigned.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.EventSystems;

public class DraftCardController : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IEventSystemHandler, IPointerExitHandler, ICancelHandler, IPointerDownHandler, IPointerUpHandler
{
	/// <summary>
	/// Pairs each mouse state with an unselected and a selected variant, plus a disabled pair used
	/// whenever the card is not interactable.
	/// </summary>
	private enum GraphicState
	{
		Normal,
		Hightlight,
		Pressed,
		Disable,
		NormalSelected,
		HightlightSelected,
		PressedSelected,
		DisableSelected
	}

	private enum MouseState
	{
		Normal,
		Hightlight,
		Pressed
	}

	public const float TransitionDuration = 0.1f;

	private CardView m_cardView;

	protected bool m_selected;

	private bool m_mouseOver;

	private Vector3 NormalScale = new Vector3(1f, 1f, 1f);

	/// <summary>
	/// Added to NormalScale, so a highlighted card tweens to 1.025 and a pressed one to 0.975.
	/// </summary>
	private Vector3 HighlightDeltaScale = new Vector3(0.025f, 0.025f, 0.025f);

	private Vector3 PressedDeltaScale = new Vector3(-0.025f, -0.025f, -0.025f);

	private bool m_interactable = true;

	private GameObject m_mark;

	private MouseState m_currentMouseState;

	public Action<DraftCardController> OnClick;

	public Action<DraftCardController> OnEnter;

	public Action<DraftCardController> OnExit;

	public CardView CardView
	{
		get
		{
			return m_cardView;
		}
		set
		{
			m_cardView = value;
		}
	}

	public bool Selected
	{
		get
		{
			return m_selected;
		}
		set
		{
			// Only a real change refreshes the visuals, so assigning the same value does not
			// restart the tweens.
			if (value != m_selected)
			{
				m_selected = value;
				UpdateState();
			}
		}
	}

	public bool Interactable
	{
		get
		{
			return m_interactable;
		}
		set
		{
			if (value != m_interactable)
			{
				m_interactable = value;
				UpdateState();
			}
		}
	}

	public bool MouseOver
	{
		get
		{
			return m_mouseOver;
		}
	}

	public GameObject Mark
	{
		get
		{
			return m_mark;
		}
		set
		{
			m_mark = value;
		}
	}

	/// <summary>
	/// SetGraphicState runs its tweens on the parent object, so they are cancelled there as well.
	/// </summary>
	private void OnDestroy()
	{
		GameObject gameObject = base.transform.parent.gameObject;
		if (!(null == gameObject))
		{
			LeanTween.cancel(gameObject);
		}
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		m_currentMouseState = MouseState.Pressed;
		UpdateState();
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		m_mouseOver = true;
		m_currentMouseState = MouseState.Hightlight;
		UpdateState();
		OnEnter.SafeInvoke(this);
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		m_mouseOver = false;
		m_currentMouseState = MouseState.Normal;
		UpdateState();
		OnExit.SafeInvoke(this);
	}

	public void OnCancel(BaseEventData eventData)
	{
		m_mouseOver = false;
		m_currentMouseState = MouseState.Normal;
		UpdateState();
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		// On release, the card returns to highlight if the pointer is still over it, otherwise to
		// normal.
		m_currentMouseState = m_mouseOver ? MouseState.Hightlight : MouseState.Normal;
		UpdateState();
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		if (m_interactable)
		{
			// A click that ends a drag is ignored.
			if (!eventData.dragging)
			{
				OnClick.SafeInvoke(this);
			}
		}
	}

	private void UpdateState()
	{
		// The mouse state is still tracked while disabled, so re-enabling shows the correct hover
		// or press look.
		if (m_interactable)
		{
			switch (m_currentMouseState)
			{
			case MouseState.Normal:
				SetGraphicState((!m_selected) ? GraphicState.Normal : GraphicState.NormalSelected);
				break;
			case MouseState.Hightlight:
				SetGraphicState((!m_selected) ? GraphicState.Hightlight : GraphicState.HightlightSelected);
				break;
			case MouseState.Pressed:
				SetGraphicState((!m_selected) ? GraphicState.Pressed : GraphicState.PressedSelected);
				break;
			}
		}
		else
		{
			SetGraphicState((!m_selected) ? GraphicState.Disable : GraphicState.DisableSelected);
		}
	}

	private void SetGraphicState(GraphicState state)
	{
		if (null == m_cardView)
		{
			return;
		}
		GameObject gameObject = base.transform.parent.gameObject;
		if (!(null == gameObject))
		{
			// Cancelling first lets an interrupted transition start again from the current scale,
			// color and alpha.
			LeanTween.cancel(gameObject);
			Vector3 to = NormalScale;
			Color to2 = Color.white;
			float to3 = 1f;
			switch (state)
			{
			case GraphicState.Normal:
			case GraphicState.NormalSelected:
			case GraphicState.DisableSelected:
				to = NormalScale;
				to2 = Color.white;
				// to3 is the highlight alpha target: 1 only for unselected hover and press, 0 for
				// every other state.
				to3 = 0f;
				break;
			case GraphicState.Hightlight:
				to = NormalScale + HighlightDeltaScale;
				to2 = Color.white;
				to3 = 1f;
				break;
			case GraphicState.Pressed:
				to = NormalScale + PressedDeltaScale;
				to2 = Color.white;
				to3 = 1f;
				break;
			case GraphicState.Disable:
				to = NormalScale;
				to2 = new Color(0.5f, 0.5f, 0.5f);
				to3 = 0f;
				break;
			case GraphicState.HightlightSelected:
				to = NormalScale + HighlightDeltaScale;
				to2 = Color.white;
				to3 = 0f;
				break;
			case GraphicState.PressedSelected:
				to = NormalScale + PressedDeltaScale;
				to2 = Color.white;
				to3 = 0f;
				break;
			}
			// The color blends from the value captured here, so halfway from white to the disabled
			// grey gives 0.75 grey.
			Color originalColor = m_cardView.Color;
			float originalAlpha = m_cardView.HighlightAlpha;
			LeanTween.scale(gameObject, to, 0.1f);
			LeanTween.value(gameObject, delegate(float a)
			{
				m_cardView.SetColor(Color.Lerp(originalColor, to2, a));
			}, 0f, 1f, 0.1f);
			LeanTween.value(gameObject, delegate(float a)
			{
				m_cardView.SetHighlightAlpha(a);
			}, originalAlpha, to3, 0.1f);
		}
	}
}
