/*
 * Wraps a card view in a UI slot that shows a stack count and animates scale and highlight for the
 * normal, hover, pressed and disabled states. setInfo creates the card view on its first call and
 * reuses it on later calls. Pointer and drag events are forwarded to public Action callbacks, each
 * through SafeInvoke. Every state change goes through setGraphicState, which tweens a scale holder
 * object and the card view's highlight alpha. When interaction is off, the pointer and cancel
 * handlers return early, and disabling the object resets the visuals through OnCancel.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Assets.Code.Game.Main;
using Pelnerix.Framework.Helpers.Extensions;

public class CardViewUI : MonoBehaviour, IPointerClickHandler , IPointerEnterHandler , IPointerExitHandler , ICancelHandler , IDragHandler , IPointerDownHandler , IPointerUpHandler , IBeginDragHandler ,IEndDragHandler
{
	[SerializeField]	protected Text m_numberText;
	[SerializeField]	protected Image m_background;
	[SerializeField]	protected Transform m_cardViewDummy;
	[SerializeField]	protected Transform m_countDummy;
	[SerializeField]	protected Transform m_buttonScaleDummy;	
	[SerializeField]	[Header("Anim")]	protected float m_normalScale = 1f;
	[SerializeField]	protected float m_highlightScale = 1.1f;
	[SerializeField]	protected float m_pressedtScale = 0.98f;
	[SerializeField]	protected float m_disableScale = 1f;
	[SerializeField]	protected Color m_disableColor = Color.grey;
	protected bool m_isInteractable = true;

	protected int m_count;
	protected CardView m_cardView;

	protected Vector3 m_originalScale = Vector3.one;
	protected RectTransform m_rectTransform;

	public Action<PointerEventData> OnClick;
	public Action<PointerEventData> OnBeginDragging;
	public Action<PointerEventData> OnDragging;
	public Action<PointerEventData> OnEndDragging;	
	public Action<PointerEventData> OnMouseEnter;	
	public Action<PointerEventData> OnMouseExit;

	/// <summary>
	/// The RectTransform is looked up once and cached. The size is its sizeDelta, so it matches the
	/// real size only when the anchors don't stretch.
	/// </summary>
	public Vector2 OriginalCardSize{
		get{
			if(m_rectTransform == null){
				m_rectTransform = this.transform as RectTransform;
			} 
			return m_rectTransform.sizeDelta;
		}
	}

	public float OriginalCardRatio{
		get{
			// Width over height, for example 200 by 300 gives about 0.667.
			return OriginalCardSize.x /OriginalCardSize.y;
		} 
	}

	/// <summary>
	/// The count badge is hidden for zero or negative counts, but its text is still updated, for
	/// example to "x 0".
	/// </summary>
	public int Count{
		get { 
			return m_count; 
		}
		set{ 
			m_count = value;
			m_countDummy.gameObject.SetActive(m_count>0);
			m_numberText.text = "x "+m_count;
		}
	}

	public bool IsInteractable {
		get {
			return m_isInteractable;
		}
		// Turning interaction off snaps the slot to the Disable state right away. Turning it on
		// changes nothing visible until a later pointer or cancel event sets a new state.
		set {
			m_isInteractable = value;
			if(!m_isInteractable && m_cardView != null){
				setGraphicState(GrapghicState.Disable , 0f);
			}
		}
	}

	public void setInfo (CardInstance cardInstance , int count ,bool isNew)
	{
		if(m_cardView == null){
			m_cardView = OmgMain.PrefabFactory.CreateCardView(cardInstance,null);
			CanvasGroup cg =  m_cardView.GetComponent<CanvasGroup>();
			cg.interactable = true;
			RectTransform rt = m_cardView.GetComponent<RectTransform>();
			rt.SetParent(m_cardViewDummy,false);
			rt.SetSiblingIndex(0);
			// Lowers the card by half its own height. A height of 300 gives an anchored position
			// of (0, -150).
			rt.anchoredPosition = Vector2.up * rt.sizeDelta.y * -0.5f;
		}else{
			m_cardView.SetCardInstance(cardInstance);
		}
		// The count is applied on both paths, so calling again with only a new count updates the
		// badge.
		Count = count;
	}

	public CardView CardView{
		get{ return m_cardView; }
	}

	/// <summary>
	/// OnCancel is passed null, which it never reads. It returns the slot to the Normal state when
	/// the object is disabled.
	/// </summary>
	private void OnDisable () {
		OnCancel(null);
	}

	#region IBeginDragHandler implementation
	public void OnBeginDrag (PointerEventData eventData)
	{
		OnBeginDragging.SafeInvoke(eventData);
	}
	#endregion

	#region IDragHandler implementation
	public void OnDrag (PointerEventData eventData)
	{
		OnDragging.SafeInvoke(eventData);
	}
	#endregion

	#region IEndDragHandler implementation
	public void OnEndDrag (PointerEventData eventData)
	{
		OnEndDragging.SafeInvoke(eventData);
	}
	#endregion

	#region ICancelHandler implementation
	public void OnCancel (BaseEventData eventData)
	{
		if(!m_isInteractable){return;}
		if(m_cardView == null){ return; }
		setGraphicState(GrapghicState.Normal , 0.1f);
	}
	#endregion

	#region IPointerDownHandler implementation
	public void OnPointerDown (PointerEventData eventData)
	{
		if(!m_isInteractable){return;}
		setGraphicState(GrapghicState.Pressed , 0.1f);
	}
	#endregion

	#region IPointerEnterHandler implementation
	public bool MouseOver{
		get{ return m_mouseOver; }
	}
	bool m_mouseOver;
	public void OnPointerEnter (PointerEventData eventData)
	{
		if(!m_isInteractable){return;}
		m_mouseOver = true;
		setGraphicState(GrapghicState.Hightlight , 0.15f);		
		OnMouseEnter.SafeInvoke(eventData);
	}
	#endregion

	#region IPointerExitHandler implementation
	public void OnPointerExit (PointerEventData eventData)
	{
		if(!m_isInteractable){return;}
		m_mouseOver = false;
		setGraphicState(GrapghicState.Normal , 0.15f);		
		OnMouseExit.SafeInvoke(eventData);
	}
	#endregion

	#region IPointerUpHandler implementation
	public void OnPointerUp (PointerEventData eventData)
	{
		if(!m_isInteractable){return;}
		// On release the slot goes back to the hover look if the pointer is still over it, and to
		// the normal look otherwise.
		setGraphicState(m_mouseOver ? GrapghicState.Hightlight : GrapghicState.Normal , 0.1f);		
	}
	#endregion

	#region IPointerClickHandler implementation

	public void OnPointerClick (PointerEventData eventData)
	{
		if(!m_isInteractable){return;}
		// A click that ends a drag does not raise OnClick.
		if(eventData.dragging){return;}
		OnClick.SafeInvoke(eventData);
	}
	#endregion

	/// <summary>
	/// Needs a card view, because the current highlight alpha is read from it. The disabled state
	/// uses a duration of 0, so it applies at once.
	/// </summary>
	private void setGraphicState (GrapghicState state , float duration)
	{
		// Both tweens below run on the scale holder, so this one cancel stops any scale or
		// highlight tween still running before new ones start.
		LeanTween.cancel(m_buttonScaleDummy.gameObject);
		Vector3 scale = Vector3.one;
		float highLight = 1f;
		Color backgroundColor = Color.white;
		switch (state) {
		case GrapghicState.Normal:
			scale = Vector3.one * m_normalScale;
			highLight =  0f;
			break;
		case GrapghicState.Hightlight:
			scale = Vector3.one * m_highlightScale;
			highLight =  1f;
			break;
		case GrapghicState.Pressed:
			scale = Vector3.one * m_pressedtScale;
			highLight =  1f;
			break;
		case GrapghicState.Disable:
			scale = Vector3.one * m_disableScale;
			highLight =  0f;
			backgroundColor = m_disableColor;
			break;
		default:
			break;
		}

		Color currantHighLight = this.CardView.Color;
		float currantHightlightAlpha = this.CardView.HighlightAlpha;

		LeanTween.scale(m_buttonScaleDummy.gameObject,scale,duration);
		// The highlight tweens from the card's current alpha rather than from a fixed value, so a
		// state change mid-animation continues smoothly.
		LeanTween.value(m_buttonScaleDummy.gameObject,(a)=>{ this.CardView.SetHighlightAlpha(a); },currantHightlightAlpha,highLight,duration);
	}

	private enum GrapghicState{
		Normal , Hightlight , Pressed , Disable
	}
}
