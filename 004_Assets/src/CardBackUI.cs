/*
 * A selectable tile showing one card back. Init fills in the sprite and localized name, moves the
 * card image under its dummy and records the button's resting scale. Pointer events tween
 * m_buttonScaleDummy between rest, pressed (0.98) and hover (1.1) sizes, and forward enter, exit
 * and click to the public callbacks. A click that ends a drag is ignored.
 */
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Pelnerix.Framework.Helpers.Extensions;

public class CardBackUI : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler
{
	[SerializeField] protected Vector2 m_originalCardSize;

	[SerializeField] protected Text m_nameText;
	[SerializeField] protected Image m_background;

	[SerializeField] protected Transform m_cardViewDummy;
	[SerializeField] protected Transform m_panelDummy;
	[SerializeField] protected Transform m_buttonScaleDummy;

	[SerializeField] protected Image m_cardBackView;
	[SerializeField] protected Image m_selection;
		
	[SerializeField] protected Color m_disableColor = Color.grey;

	private CardBackAsset m_cardBackAsset;

	public System.Action OnClick;
	public System.Action<PointerEventData> OnMouseEnter;
	public System.Action<PointerEventData> OnMouseExit;

	protected Vector3 m_originalScale;

	/// <summary>
	/// Lets OnPointerUp choose between the hover scale and the rest scale.
	/// </summary>
	private bool m_mouseOver;

	public Vector2 OriginalCardSize
	{
		get { return m_originalCardSize; }
	}

	protected bool m_isActive = true;
	public bool IsActive
	{
		get { return m_isActive; }
		set { m_isActive = value; }
	}

	public bool MouseOver
	{
		get { return m_mouseOver; }
	}

	public void Init(CardBackAsset cardBackAsset, CardBackId selected)
	{
		m_cardBackAsset = cardBackAsset;
		m_cardBackView.sprite = cardBackAsset.BackSprite;
		m_nameText.text = i18n.DisplayedName(cardBackAsset);
		
		m_cardBackView.transform.SetParent(m_cardViewDummy, false);
		m_cardBackView.transform.localPosition = Vector3.zero;
		// Captured here, so Init must run before any pointer event; otherwise the tweens scale
		// toward the zero vector.
		m_originalScale = m_buttonScaleDummy.localScale;
		SetSelected(selected == CardBackAsset.Data.Id);
	}

	public void SetCardScale(float scale)
	{
		m_cardBackView.transform.localScale = Vector3.one * scale;
		// Places the card's centre half its scaled height below the dummy; with a height of 400
		// and a scale of 0.5 it sits at y = -100, and the panel then sits at y = -50.
		m_cardBackView.transform.localPosition = new Vector3(0, -m_originalCardSize.y * scale * 0.5f, 0);
		m_panelDummy.transform.localPosition = m_cardBackView.transform.localPosition + Vector3.up * 50;
	}

	/// <summary>
	/// Starts at -1, before any tween exists; each pointer handler cancels the tween with this id
	/// before starting a new one, so scale tweens never overlap.
	/// </summary>
	protected int m_scaleTweenId = -1;

	public void OnPointerDown(PointerEventData eventData)
	{
		LeanTween.cancel(m_buttonScaleDummy.gameObject, m_scaleTweenId);
		m_scaleTweenId = LeanTween.scale(m_buttonScaleDummy.gameObject, m_originalScale * 0.98f, 0.1f).id;
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		m_mouseOver = true;
		LeanTween.cancel(m_buttonScaleDummy.gameObject, m_scaleTweenId);
		m_scaleTweenId = LeanTween.scale(m_buttonScaleDummy.gameObject, m_originalScale * 1.1f, 0.15f).id;
		OnMouseEnter.SafeInvoke(eventData);
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		m_mouseOver = false;
		LeanTween.cancel(m_buttonScaleDummy.gameObject, m_scaleTweenId);
		m_scaleTweenId = LeanTween.scale(m_buttonScaleDummy.gameObject, m_originalScale, 0.15f).id;
		OnMouseExit.SafeInvoke(eventData);
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		LeanTween.cancel(m_buttonScaleDummy.gameObject, m_scaleTweenId);
		// Releasing returns to the hover scale of 1.1 if the pointer is still over the tile,
		// otherwise to rest.
		m_scaleTweenId = LeanTween.scale(m_buttonScaleDummy.gameObject, m_originalScale * (m_mouseOver ? 1.1f : 1f), 0.1f).id;
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		// A click that finishes a drag is not treated as a selection.
		if (eventData.dragging)
			return;

		OnClick.SafeInvoke();
	}

	public CardBackAsset CardBackAsset
	{
		get { return m_cardBackAsset; }
	}

	public void SetSelected(bool value)
	{
		m_selection.gameObject.SetActive(value);
	}
}
