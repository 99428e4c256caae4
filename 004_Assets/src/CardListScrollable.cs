/*
 * Lays out a grid of card views, one per dictionary entry, drawing the views from a pool keyed by
 * card type so they are reused across calls to setCards. Whenever this rect changes size, the grid
 * recomputes its cell size so the fixed number of rows fills the available height, then rescales
 * every busy view to match. A capabilities tooltip is created on first show and destroyed together
 * with the pool in OnDestroy.
 */
using System.Collections.Generic;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class CardListScrollable : MonoBehaviour
{
	[SerializeField]
	private ScrollRect m_scrollRect;

	[SerializeField]
	private GridLayoutGroup m_contentGridLayout;

	[SerializeField]
	private CardListCardSlot m_cardSlotPrefab;

	private CardViewPool m_cardViewPool;

	private CardCapacitiesTooltipUI m_cardCapabilitiesTooltip;

	/// <summary>
	/// Scale that fits a card of the prefab's original size into one cell; e.g. a 150-high cell and
	/// a 300-high original card give 0.5.
	/// </summary>
	private float CardScale
	{
		get
		{
			return m_contentGridLayout.cellSize.y / m_cardSlotPrefab.OriginalCardSize.y;
		}
	}

	private void Awake()
	{
		m_cardViewPool = new CardViewPool("CardListScrollablePool_cardiew");
	}

	private void OnDestroy()
	{
		if (m_cardViewPool != null)
		{
			m_cardViewPool.destroy();
			m_cardViewPool = null;
		}
		if (m_cardCapabilitiesTooltip != null)
		{
			global::UnityEngine.Object.Destroy(m_cardCapabilitiesTooltip.gameObject);
			m_cardCapabilitiesTooltip = null;
		}
	}

	private void OnRectTransformDimensionsChange()
	{
		UpdateGridSize();
	}

	public void setCards(IDictionary<TradingCardId, int> cards)
	{
		// Returns every view from the previous call to the pool before the new set is placed.
		m_cardViewPool.releaseAllItem();
		foreach (KeyValuePair<TradingCardId, int> card in cards)
		{
			setupCard(card.Key, card.Value);
		}
		m_scrollRect.horizontalNormalizedPosition = 0f;
	}

	private void UpdateGridSize()
	{
		// Only a fixed row count is supported; any other constraint logs an error and leaves the
		// cell size unchanged.
		if (m_contentGridLayout.constraint != GridLayoutGroup.Constraint.FixedRowCount)
		{
			Debug.LogError("[CardListScrollable] case not handled : " + m_contentGridLayout.constraint);
			return;
		}
		RectTransform rectTransform = m_contentGridLayout.transform as RectTransform;
		float height = rectTransform.rect.height;
		float verticalPadding = m_contentGridLayout.padding.bottom + m_contentGridLayout.padding.top;
		float rowSpacing = m_contentGridLayout.spacing.y;
		int rowCount = m_contentGridLayout.constraintCount;
		// Prevents division by zero when the row count is zero or negative.
		if (rowCount <= 0)
		{
			rowCount = 1;
		}
		// E.g. height 500, padding 20+20, spacing 10 and 2 rows give (500-40-10)/2 = 225.
		float cellHeight = (height - verticalPadding - rowSpacing * (rowCount - 1)) / rowCount;
		float cellWidth = cellHeight * m_cardSlotPrefab.OriginalCardRatio;
		m_contentGridLayout.cellSize = new Vector2(cellWidth, cellHeight);
		// The pool is null after OnDestroy, so there are no views to rescale.
		if (m_cardViewPool == null)
		{
			return;
		}
		foreach (KeyValuePair<CardType, List<CardView>> item in m_cardViewPool.BusyPool)
		{
			foreach (CardView cardView in item.Value)
			{
				cardView.transform.localScale = Vector3.one * CardScale;
			}
		}
	}

	private CardView setupCard(TradingCardId cardId, int count)
	{
		TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard(cardId);
		bool created;
		CardView freeItem = m_cardViewPool.getFreeItem(tradingCard.CardType, out created);
		freeItem.transform.SetParent(m_contentGridLayout.transform, false);
		freeItem.transform.localPosition = Vector3.zero;
		// Every listed card gets the same fixed instance id of 0.
		freeItem.SetCardInstance(new CardInstance((CardInstanceId)0, tradingCard));
		freeItem.transform.localScale = Vector3.one * CardScale;
		((Component)freeItem).gameObject.SetActive(true);
		return freeItem;
	}

	private void showCardTooltip(CardView cardView)
	{
		if (m_cardCapabilitiesTooltip == null)
		{
			m_cardCapabilitiesTooltip = global::UnityEngine.Object.Instantiate(OmgMain.TooltipFactory.CardCapacityTooltip);
			m_cardCapabilitiesTooltip.Maskable = false;
		}
		m_cardCapabilitiesTooltip.attachToCard(cardView, CardCapacitiesTooltipUI.HorizontalAlignement.LEFT, CardCapacitiesTooltipUI.VerticalAlignement.BOTTOM);
		m_cardCapabilitiesTooltip.Open(1f, 0.2f, 0.05f);
	}

	private void hideCardTooltip(CardView cardView)
	{
		if (m_cardCapabilitiesTooltip != null)
		{
			m_cardCapabilitiesTooltip.Close(0f, 0.1f);
		}
	}
}
