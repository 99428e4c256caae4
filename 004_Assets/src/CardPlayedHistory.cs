/*
 * Keeps a scrolling list of up to m_maxItem played-card entries with the newest at the top. add
 * drops the oldest entry when the list is full, builds a new one from the summon or spell prefab,
 * wires its hover and click events, and calls updateContent, which tweens every entry into its
 * stacked slot and resizes the content. Hovering an entry unmasks it and shows the card preview;
 * leaving masks it again and hides the preview.
 */
using System;
using System.Collections.Generic;
using com.pelnerix.omg.data;
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.UI.Common;

using UnityEngine;
using UnityEngine.UI;

public class CardPlayedHistory : MonoBehaviour
{
    #region Fields

    [Header("History part")]
    [SerializeField]
    private CanvasGroup m_historyCanvasGroup;

    [SerializeField]
    private ScrollRect m_scrolRect;

    [SerializeField]
    private RectTransform m_content;

    [SerializeField]
    private float m_itemSpacing;

    [SerializeField]
    private int m_maxItem = 6;

    private List<CardPlayedHistoryItem> m_itemList = new List<CardPlayedHistoryItem>();

    private CardPlayedHistoryItem m_lastAddedItem;

    [Header("Prefab")]
    [SerializeField]
    private CardPlayedHistoryItem m_summonItemPrefab;

    [SerializeField]
    private CardPlayedHistoryItem m_spellItemPrefab;

    [Header("Card zoom part")]
    [SerializeField]
    private MiniHistoryCardPreview m_cardPreview;

    public Action OnItemClick;

    #endregion Fields

    #region Methods

    private void Start()
    {
        m_cardPreview.gameObject.SetActive(false);
    }

    private void onItemEnter(CardPlayedHistoryItem item)
    {
        item.Maskable = false;
        m_cardPreview.ShowPreview(item.CardInstance);
    }

    private void onItemExit(CardPlayedHistoryItem item)
    {
        item.Maskable = true;
        m_cardPreview.HidePreview();
    }

    public void add(CardInstance cardInstance, FightSide side)
    {
        // With the default of 6, the seventh add destroys index 0, the oldest entry, before the
        // new one is appended.
        if (m_itemList.Count == m_maxItem)
        {
            CardPlayedHistoryItem itemToRemove = m_itemList[0];
            m_itemList.RemoveAt(0);
            Destroy(itemToRemove.gameObject);
        }

        CardPlayedHistoryItem item = createItem(cardInstance);
        item.setInfo(cardInstance, side);
        item.transform.SetAsLastSibling();
        // Starts half its own height above the anchor, from where the move tween in updateContent
        // slides it down into the top slot.
        item.RectTransform.anchoredPosition = new Vector2(0f, item.RectTransform.sizeDelta.y / 2);
        item.gameObject.SetActive(true);

        item.OnEnter += onItemEnter;
        item.OnExit += onItemExit;
        // The clicked item is discarded; OnItemClick carries no argument.
        item.OnClick += i => OnItemClick.SafeInvoke();

        m_itemList.Add(item);

        if (m_lastAddedItem != null)
        {
            // The previous newest entry jumps to the end of its display animation instead of
            // finishing it.
            m_lastAddedItem.cancelDisplayAnim();
        }

        m_lastAddedItem = item;
        // 1 is the top of the scroll view, where the newest entry is placed.
        m_scrolRect.verticalNormalizedPosition = 1;

        updateContent();
    }

    private void updateContent()
    {
        // Example with spacing 10 and two items 100 high: the newest goes to -10-50 = -60, the
        // other to -120-50 = -170, and the content ends 230 high.
        float nextPostion = m_itemSpacing;
        for (int i = 0; i < m_itemList.Count; i++)
        {
            // Walks the list backwards so the newest entry takes the first, topmost slot.
            CardPlayedHistoryItem item = m_itemList[m_itemList.Count - 1 - i];
            float itemHeight = item.RectTransform.sizeDelta.y;
            float targetPos = -nextPostion - itemHeight / 2;

            // Only the newest entry is unmasked while the tweens run, so it can draw outside the
            // scroll mask as it slides in.
            item.Maskable = item != m_lastAddedItem;

            // Cancelling first keeps rapid adds from stacking several move tweens on one entry.
            LeanTween.cancel(item.gameObject);
            LeanTween.moveLocalY(item.gameObject, targetPos, .2f);

            nextPostion += itemHeight + m_itemSpacing;
        }

        m_content.sizeDelta = new Vector3(m_content.sizeDelta.x, nextPostion);

        m_historyCanvasGroup.interactable = false;
        // Clears any pending delayed call so only one is outstanding; its 0.25 s outlasts the 0.2
        // s move tweens.
        LeanTween.cancel(gameObject, true);
        LeanTween.delayedCall(gameObject, .25f, () =>
        {
            m_lastAddedItem.Maskable = true;
            m_historyCanvasGroup.interactable = true;
        });
    }

    private CardPlayedHistoryItem createItem(CardInstance cardInstance)
    {
        CardPlayedHistoryItem item;
        // Picto cards use the summon prefab; every other type uses the spell prefab.
        if (cardInstance.TradingCard.CardType == CardTypeId.CARDTYPE_PICTO)
        {
            item = Instantiate(m_summonItemPrefab);
        }
        else
        {
            item = Instantiate(m_spellItemPrefab);
        }

        item.transform.SetParent(m_content, false);
        // Kept hidden until add has set its info and start position.
        item.gameObject.SetActive(false);
        return item;
    }

    #endregion Methods
}
