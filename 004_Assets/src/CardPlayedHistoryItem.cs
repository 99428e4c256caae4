/*
 * One entry in the played-card history, showing a card's illustration and a border chosen from the
 * fight side and card type. Clicks and pointer enter and exit are passed to the owner through
 * three events that each carry the item itself. CardInstance is only set by setInfo.
 */
using System;

using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.UI.Common;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CardPlayedHistoryItem : MonoBehaviour
{
    #region Fields

    [SerializeField]
    private Animator m_displayAnimator;

    [SerializeField]
    private Button m_button;

    [SerializeField]
    private Image m_illustration;

    [SerializeField]
    private Image m_border;

    [SerializeField]
    private MiniHistoryResources m_resources;

    private CardInstance m_cardInstance;

    public Action<CardPlayedHistoryItem> OnClick;
    public Action<CardPlayedHistoryItem> OnEnter;
    public Action<CardPlayedHistoryItem> OnExit;

    #endregion Fields

    public CardInstance CardInstance { get { return m_cardInstance; } }

    #region Properties

    public bool Maskable
    {
        set
        {
            // Write-only; turning masking off lets both images draw outside the scroll mask while
            // the entry is hovered.
            m_illustration.maskable = value;
            m_border.maskable = value;
        }
    }

    public RectTransform RectTransform
    {
        get { return this.transform as RectTransform; }
    }

    #endregion Properties

    #region Methods

    private void Awake()
    {
        m_button.onClick.AddListener(() => OnClick.SafeInvoke(this));

        // The button gives only onClick here, so enter and exit come from a listener added to the
        // same object at runtime.
        EventListener eventListener = m_button.gameObject.AddComponent<EventListener>();
        eventListener.onPointerEnter += data => OnEnter.SafeInvoke(this);
        eventListener.onPointerExit += data => OnExit.SafeInvoke(this);
    }

    public void setInfo(CardInstance cardInstance, FightSide side)
    {
        m_cardInstance = cardInstance;

        m_illustration.sprite = cardInstance.TradingCard.LoadIllustrationImmediate();
        m_border.sprite = m_resources.getBorder(side, cardInstance.TradingCard.CardType);
    }

    public void cancelDisplayAnim()
    {
        // Animator.Play is skipped on an inactive object.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        // Normalized time 1 on layer 0 jumps the Display state straight to its end.
        m_displayAnimator.Play("Display", 0, 1);
    }

    #endregion Methods
}
