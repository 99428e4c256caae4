/*
 * Displays one card as a compact row in a deck list, showing its name, action-point cost, count
 * badge, illustration and a background chosen from its type, rarity and god. Pointer and drag
 * callbacks are re-exposed as public actions. Drag and scroll events are also forwarded to the
 * nearest enclosing ScrollRect, so the list still scrolls when a drag starts on a card. God
 * backgrounds load through a coroutine hosted on GameSingleton.Instance; setInfo and OnDisable
 * stop it, and m_setInfoCoroutine is non-null only while it runs.
 */
using Pelnerix.Framework.i18n;
using System;
using System.Collections;
using System.Globalization;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DeckCard : MonoBehaviour,
    IPointerClickHandler,
    IPointerEnterHandler,
    IPointerExitHandler,
    IInitializePotentialDragHandler,
    IBeginDragHandler,
    IDragHandler,
    IEndDragHandler,
    IScrollHandler,
    IAssetBundleLoaderUI
{
    public Action<PointerEventData> OnMouseClick;

    public Action<PointerEventData> OnMouseEnter;

    public Action<PointerEventData> OnMouseExit;

    public Action<PointerEventData> OnBeginDragging;

    /// <summary>
    /// The flag tells listeners whether the pointer is still inside this card's rectangle during
    /// the drag.
    /// </summary>
    public Action<PointerEventData, bool> OnDragging;

    public Action<PointerEventData> OnEndDragging;

    public Action OnHoldDown;

    [SerializeField]
    Image m_backgroundImage;
    [SerializeField]
    Image m_IlluImage;
    [SerializeField]
    UISpriteTextRenderer m_costText;
    [SerializeField]
    Text m_nameText;
    [SerializeField]
    Text m_countText;
    [SerializeField]
    protected Button m_button;

    [Header("Resources")]
    [SerializeField]
    protected DeckBuildingMiniCardResources m_resources;

    protected TradingCardAsset m_tradingCardAsset;

    protected int m_count;
    /// <summary>
    /// Hover is tracked so that OnDisable can send a matching exit, with null event data, which
    /// listeners of OnMouseExit must accept.
    /// </summary>
    bool m_mouseOver;

    /// <summary>
    /// The coroutine runs on GameSingleton.Instance rather than on this component, so disabling
    /// this object does not end it and it has to be stopped explicitly.
    /// </summary>
    Coroutine m_setInfoCoroutine;

    /// <summary>
    /// This is a one-entry cache of the last loaded god background, keyed by m_god.
    /// </summary>
    Sprite m_godBackground;

    God m_god;

    ScrollRect m_scrollRect;

    public Button Button
    {
        get { return m_button; }
    }

    public TradingCardAsset TradingCardAsset
    {
        get { return m_tradingCardAsset; }
    }

    public int Count
    {
        get
        {
            return m_count;
        }
        set
        {
            m_count = value;
            // The badge's parent is shown only for more than one copy; a count of 3 shows x3, and
            // a count of 1 hides the badge.
            m_countText.transform.parent.gameObject.SetActive(m_count > 1);
            m_countText.text = "x" + m_count;
        }
    }

    public bool IsLoadingAssets()
    {
        return m_setInfoCoroutine != null;
    }

    void Awake()
    {
        // Unity calls OnTransformParentChanged only when the object is re-parented, so it is
        // called here once to find the initial ScrollRect.
        OnTransformParentChanged();
    }

    void OnDisable()
    {
        if (m_mouseOver)
        {
            // dispatch mouse exit : user has disabled this element while mouse was ontop
            OnPointerExit(null);
        }
        if (m_setInfoCoroutine != null)
        {
            GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
            m_setInfoCoroutine = null;
        }
    }

    void OnTransformParentChanged()
    {
        // We want to retrieve the first scroll rect in parent to give it the drag events we receive.
        ScrollRect[] result = GetComponentsInParent<ScrollRect>(true);
        // The results start at this object and go upward, so index 0 is the nearest ScrollRect,
        // inactive ones included; if none is found, the previous reference stays.
        if (result.Length > 0)
        {
            m_scrollRect = result[0];
        }
    }

    public void setInfo(TradingCardAsset tradingCardAsset, int count)
    {
        // A load still running for a previous card is stopped so that its callback cannot
        // overwrite the new card's background.
        if (m_setInfoCoroutine != null)
        {
            GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
            m_setInfoCoroutine = null;
        }

        m_tradingCardAsset = tradingCardAsset;
        
        m_nameText.text = i18n.DisplayedName(tradingCardAsset);
        m_costText.text = tradingCardAsset.CardData.CostAP.ToString(CultureInfo.InvariantCulture);
        Count = count;
        // The illustration loads synchronously, unlike the god background.
        m_IlluImage.sprite = tradingCardAsset.LoadIllustrationImmediate();
        // The order matters: heroes always take the god background even when Infinite, Infinite
        // cards take the infinite background before any god check, and only cards with no god fall
        // back to the neutral background.
        if (tradingCardAsset.CardType == CardType.Hero)
        {
            setGodBackground(tradingCardAsset.CardData.GodType);
        }
        else if(tradingCardAsset.CardData.Rarity == CardRarity.Infinite)
        {
            m_backgroundImage.sprite = m_resources.InfiniteBackground;
        }
        else if(tradingCardAsset.CardData.GodType != God.None)
        {
            setGodBackground(tradingCardAsset.CardData.GodType);
        }
        else
        {
            m_backgroundImage.sprite = m_resources.NeutralBackground;
        }
    }

    void setGodBackground(God god)
    {
        // The cached sprite is reused only when the same god was loaded before and produced a
        // sprite; otherwise a new load starts and this call returns before the sprite is set.
        if (m_god == god && m_godBackground != null)
        {
            m_backgroundImage.sprite = m_godBackground;
        }
        else
        {
            m_setInfoCoroutine = GameSingleton.Instance.StartCoroutine(setMiniCardCoroutine(m_backgroundImage, god, m_resources.DefaultGodBackground));
        }
    }

    IEnumerator setMiniCardCoroutine(Image image, God god, Sprite defaultSprite)
    {
        if (PlayerPreferences.UseMobileUI)
        {
            yield return GameSingleton.Instance.GodUIAssetDictionnary[god].LoadCardMiniMobile((sprite)=>{ image.sprite = sprite; });
        }
        else
        {
            yield return GameSingleton.Instance.GodUIAssetDictionnary[god].LoadCardMini((sprite) => { image.sprite = sprite; });
        }
        // The result is cached even when it is null, and a null cache fails the check in
        // setGodBackground, so the next request for this god loads again while the default sprite
        // is shown in the meantime.
        m_godBackground = image.sprite;
        m_god = god;
        if (image.sprite == null)
        {
            image.sprite = defaultSprite;
        }

        m_setInfoCoroutine = null;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        OnMouseClick.SafeInvoke(eventData);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        m_mouseOver = true;
        OnMouseEnter.SafeInvoke(eventData);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        m_mouseOver = false;
        OnMouseExit.SafeInvoke(eventData);
    }

    public void OnInitializePotentialDrag(PointerEventData eventData)
    {
        // chain event to scroll rect
        if (m_scrollRect != null)
        {
            ExecuteEvents.Execute(m_scrollRect.gameObject, eventData, ExecuteEvents.initializePotentialDrag);
        }
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        // chain event to scroll rect
        if(m_scrollRect != null)
        {
            ExecuteEvents.Execute(m_scrollRect.gameObject, eventData, ExecuteEvents.beginDragHandler);
        }
        OnBeginDragging.SafeInvoke(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (m_scrollRect != null)
        {
            ExecuteEvents.Execute(m_scrollRect.gameObject, eventData, ExecuteEvents.dragHandler);
        }
        // pressEventCamera is the camera of the press that began the drag, and it is used to map
        // the screen position into this rect.
        var isInside = RectTransformUtility.RectangleContainsScreenPoint(transform as RectTransform, eventData.position, eventData.pressEventCamera);
        OnDragging.SafeInvoke(eventData, isInside);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // chain event to scroll rect
        if (m_scrollRect != null)
        {
            ExecuteEvents.Execute(m_scrollRect.gameObject, eventData, ExecuteEvents.endDragHandler);
        }
        OnEndDragging.SafeInvoke(eventData);
    }

    public void OnScroll(PointerEventData eventData)
    {
        // chain event to scroll rect
        if (m_scrollRect != null)
        {
            ExecuteEvents.Execute(m_scrollRect.gameObject, eventData, ExecuteEvents.scrollHandler);
        }
    }
}
