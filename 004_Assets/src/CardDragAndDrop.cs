/*
 * Shows a pooled card view that follows the pointer while a card is dragged, and animates it
 * against one registered drop zone. Callers set the zone with setDroppableZone, then call
 * cardBeginDrag, cardDrag on each pointer move and cardEndDrag. The zone's enter, exit and drop
 * triggers shrink and fade the view, restore it, or mark the card as dropped. On end drag a
 * dropped card goes back to the pool at once; otherwise it first tweens back to its start. Both
 * paths remove the zone's triggers, so the zone must be set again before the next drag.
 */
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CardDragAndDrop : MonoBehaviour
{
	/// <summary>
	/// Raycast in cardDrag when hideOverScrollRect is set, to hide the view while the pointer is
	/// over this graphic.
	/// </summary>
	[SerializeField]
	protected Graphic m_scrollRectViewportGraphic;

	protected CardViewPool m_cardViewPool;
	protected RectTransform m_droppableZone;
	protected CardView m_currentCardView;
	/// <summary>
	/// The position and scale given to cardBeginDrag, used as the tween target when the card is not
	/// dropped.
	/// </summary>
	protected Vector3 m_originalDragPosition;
	protected Vector3 m_originalDragScale;
	protected bool m_isDraggindCard;
	protected bool m_isCardDropped;
	/// <summary>
	/// Chosen per drag in cardBeginDrag; decides whether visibility follows the viewport raycast or
	/// the caller's flag.
	/// </summary>
	private bool m_hideOverScrollRect;

	[Header("DragAnim")]
	[SerializeField]
	protected float m_endDragDuration = 0.2f;
	[SerializeField]
	protected float m_previewCardScale = 1.0f;

	[Header("DropAnim")]
	[SerializeField]
	protected float m_dropDuration = 0.2f;
	/// <summary>
	/// Scale and alpha the view tweens to while the pointer is over the drop zone; with the
	/// defaults it halves in size and fades to 0.5 over 0.2 s.
	/// </summary>
	[SerializeField]
	protected float m_dropCardScale = 0.5f;
	[SerializeField]
	protected float m_dropCardAlpha = 0.5f;

	public bool IsDragging
	{
		get { return m_isDraggindCard; }
	}

	public bool IsDropped
	{
		get { return m_isCardDropped; }
	}

	private void Awake()
	{
		// The pool belongs to this component and is destroyed in OnDestroy.
		m_cardViewPool = new CardViewPool("DragAndDropPool_cardView");
	}

	private void OnDestroy()
	{
		if (m_cardViewPool != null)
		{
			m_cardViewPool.destroy();
		}
	}

	public CardDragAndDrop setDroppableZone(RectTransform droppable)
	{
		// Removes the triggers of any previous zone first, so handlers are not registered on two
		// zones at once.
		disposeDroppable();
		m_droppableZone = droppable;
		m_droppableZone.gameObject.addEventTriggerEntry(EventTriggerType.PointerEnter, dropZoneEnter);
		m_droppableZone.gameObject.addEventTriggerEntry(EventTriggerType.PointerExit, dropZoneExit);
		m_droppableZone.gameObject.addEventTriggerEntry(EventTriggerType.Drop, dropZoneDrop);

		m_isCardDropped = false;
		return this;
	}

	public CardDragAndDrop cardBeginDrag(PointerEventData evt, TradingCardAsset tradingCardAsset, Vector3 pos, Vector3 scale, bool hideOverScrollRect)
	{
		if (m_currentCardView != null)
		{
			// Si la drop zone est tres basse, le cardEndDrag fait l'animation
			// Puis cardDrag est potentiellement trigger, car le pointer reste down sur la meme view
			// Dans ce cas on release la vue
			releaseCard();
		}

		bool isNew;
		// Views are reused per card type. The CanvasGroup is set up only on new views, because
		// pooled ones keep that setting; with raycasts off, the dragged view does not block
		// pointer events to the drop zone underneath.
		m_currentCardView = m_cardViewPool.getFreeItem(tradingCardAsset.CardType, out isNew);
		if (isNew)
		{
			var cgroup = m_currentCardView.GetComponent<CanvasGroup>();
			cgroup.interactable = false;
			cgroup.blocksRaycasts = false;
		}

		m_originalDragPosition = pos;
		m_originalDragScale = scale;
		m_currentCardView.SetCardInstance(new CardInstance((CardInstanceId)0, tradingCardAsset), null, null);
		m_currentCardView.SetAlpha(1f);
		// worldPositionStays is false, so the local scale set next applies in this component's
		// space.
		m_currentCardView.transform.SetParent(transform, false);
		// The drag starts at the preview scale; the caller's scale is only restored by the return
		// tween in cardEndDrag.
		m_currentCardView.transform.localScale = Vector3.one * m_previewCardScale;
		m_currentCardView.transform.position = m_originalDragPosition;
		m_currentCardView.EnableCollider(false);
		m_isDraggindCard = true;
		m_isCardDropped = false;
		m_hideOverScrollRect = hideOverScrollRect;
		return this;
	}

	public void cardDrag(PointerEventData evt, bool cardViewVisible)
	{
		if (!m_isDraggindCard || m_currentCardView == null)
		{
			return;
		}
		// Without a UI camera the screen position cannot be converted, so the view is left as it
		// is.
		var camUI = GameSingleton.Instance.CameraUI;
		if (null == camUI)
		{
			return;
		}

		if (m_hideOverScrollRect)
		{
			if (m_scrollRectViewportGraphic.Raycast(evt.position, camUI))
			{
				m_currentCardView.gameObject.SetActive(false);
			}
			else
			{
				m_currentCardView.gameObject.SetActive(true);
			}
		}
		else
		{
			m_currentCardView.gameObject.SetActive(cardViewVisible);
		}

		// Converts the pointer to world space but keeps the view's current z, so its depth does
		// not change.
		m_currentCardView.transform.position = camUI.ScreenToWorldPoint(evt.position).WithZ(m_currentCardView.transform.position.z);
	}

	public void cardEndDrag()
	{
		if (!m_isDraggindCard || m_currentCardView == null)
		{
			return;
		}

		// Cleared first so that later drop-zone events, which check this flag, are ignored.
		m_isDraggindCard = false;
		if (m_isCardDropped)
		{
			releaseCard();
		}
		else
		{
			// Cancels any drop-zone tween before the return tween; the view goes back to the pool
			// only when the move completes.
			LeanTween.cancel(m_currentCardView.gameObject);
			LeanTween.scale(m_currentCardView.gameObject, m_originalDragScale, m_endDragDuration);
			LeanTween.move(m_currentCardView.gameObject, m_originalDragPosition, m_endDragDuration).setEase(LeanTweenType.linear).setOnComplete(() => {
				releaseCard();
			});
		}

		// Runs on both paths, so every drag ends with no zone registered.
		disposeDroppable();
	}

	private void dropZoneEnter(BaseEventData evt)
	{
		if (!m_isDraggindCard || m_currentCardView == null)
		{
			return;
		}

		LeanTween.cancel(m_currentCardView.gameObject);
		LeanTween.scale(m_currentCardView.gameObject, Vector3.one * m_dropCardScale, m_dropDuration);
		// The fade always starts from alpha 1, not from the view's current alpha.
		LeanTween.value(m_currentCardView.gameObject, a => m_currentCardView.SetAlpha(a), 1f, m_dropCardAlpha, m_dropDuration).setEase(LeanTweenType.linear);
	}

	private void dropZoneExit(BaseEventData evt)
	{
		if (!m_isDraggindCard || m_currentCardView == null)
		{
			return;
		}

		LeanTween.cancel(m_currentCardView.gameObject);
		LeanTween.scale(m_currentCardView.gameObject, Vector3.one * m_previewCardScale, m_dropDuration);
		// Mirrors dropZoneEnter, starting from the drop alpha back to fully opaque at the preview
		// scale.
		LeanTween.value(m_currentCardView.gameObject, a => m_currentCardView.SetAlpha(a), m_dropCardAlpha, 1.0f, m_dropDuration).setEase(LeanTweenType.linear);
	}

	private void dropZoneDrop(BaseEventData evt)
	{
		if (!m_isDraggindCard || m_currentCardView == null)
		{
			return;
		}

		// Only marks the drop; cardEndDrag reads this flag to choose between releasing the view at
		// once and animating it back.
		m_isCardDropped = true;
	}

	private void disposeDroppable()
	{
		if (m_droppableZone != null)
		{
			m_droppableZone.gameObject.removeEventTriggerEntry(EventTriggerType.PointerEnter, dropZoneEnter);
			m_droppableZone.gameObject.removeEventTriggerEntry(EventTriggerType.PointerExit, dropZoneExit);
			m_droppableZone.gameObject.removeEventTriggerEntry(EventTriggerType.Drop, dropZoneDrop);
		}
		m_droppableZone = null;
	}

	private void releaseCard()
	{
		if (m_currentCardView == null)
		{
			return;
		}

		// Stops any tween still running on the view before it goes back to the pool.
		LeanTween.cancel(m_currentCardView.gameObject);
		m_cardViewPool.releaseItem(m_currentCardView);
		m_currentCardView = null;
	}
}
