/*
 * Base slot of a card list. It holds a serialized canvas group, slot type and card dummy
 * transform, the attached card view, and public input callbacks that subclasses invoke. Count, New
 * and Modified are plain virtual properties here; CardListCardSlot overrides them with display
 * logic.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Pelnerix.Framework.Helpers.Extensions;

public class CardListSlot : MonoBehaviour {
    public enum SlotType {
        None,
        Empty,
        Card
    }

    [SerializeField]
    private CanvasGroup m_canvasGroup;
    [SerializeField]
    private SlotType m_type;
    [SerializeField]
    protected Transform m_cardDummy;

    /// <summary>
    /// These are public delegate fields, not events, so any holder can assign, replace or invoke
    /// them.
    /// </summary>
    public Action<PointerEventData> OnClick;
    public Action<PointerEventData> OnUp;
    public Action<PointerEventData> OnBeginDragging;
    public Action<PointerEventData> OnDragging;
    public Action<PointerEventData> OnEndDragging;
    public Action<PointerEventData> OnMouseEnter;
    public Action<PointerEventData> OnMouseExit;
    public Action OnHoldDown;

    protected RectTransform m_rectTransform;
    protected CardView m_cardView;

    public Transform CardDummy {
        get {
            return m_cardDummy;
        }
    }
    public CardView CardView {
        get {
            return m_cardView;
        }
    }
    public CanvasGroup CanvasGroup {
        get {
            return m_canvasGroup;
        }
    }
    public SlotType Type {
        get {
            return m_type;
        }
    }
    public Vector2 OriginalCardSize {
        get {
            // The RectTransform is looked up and cached on first read.
            if(m_rectTransform == null) {
                m_rectTransform = transform as RectTransform;
            }
            return m_rectTransform.sizeDelta;
        }
    }

    public float OriginalCardRatio {
        get {
            var cardSize = OriginalCardSize;
            // Width over height; for example, a 100 by 150 slot gives about 0.67.
            return cardSize.x / cardSize.y;
        }
    }

    public virtual int Count { get; set; }
    public virtual bool New { get; set; }
    public virtual bool Modified { get; set; }

    public virtual void AttachCardView(CardView cardView) {
        m_cardView = cardView;
    }

    public virtual void DetachCardView() {
        m_cardView = null;
    }
}
