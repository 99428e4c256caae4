/*
 * Pile layout of card instances in which an element holds a pooled slot and card view only while
 * visible. Becoming visible takes both from their pools, and becoming hidden returns them. State
 * changes keep counts of elements in the right and left piles, and those counts drive the range
 * labels over each pile. The newest element is numbered 1, and removing a card renumbers the rest.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PilePreview : PileLayout
{
	[SerializeField]
	private CardPileSlot				m_cardPilePrefab;

	[SerializeField]
	private RectTransform				m_rightCountTransform;

	[SerializeField]
	private RectTransform				m_leftCountTransform;

	[SerializeField]
	private Text						m_rightCountText;

	[SerializeField]
	private Text						m_leftCountText;

	private ComponentPool<CardPileSlot>	m_slotPool;
	private CardViewPool				m_cardViewPool;

	private int							m_nbRightPiled;
	private int							m_nbLeftPiled;

	protected override Vector2 OriginalElementSize
	{
		get
		{
			return m_cardPilePrefab.OriginalCardSize;
		}
	}

	protected override float OriginalElementRatio
	{
		get
		{
			return m_cardPilePrefab.OriginalCardRatio;
		}
	}

	protected override void Awake()
	{
		base.Awake();

		m_cardViewPool = new CardViewPool("PilePreviewPool_cardView");
		m_slotPool = new ComponentPool<CardPileSlot>("PilePreviewPool_cardPileSlot", m_cardPilePrefab);
	}

	void OnDestroy()
	{
		if (m_cardViewPool != null)
		{
			m_cardViewPool.destroy();
			m_cardViewPool = null;
		}
		if (m_slotPool != null)
		{
			m_slotPool.destroy();
			m_slotPool = null;
		}
	}

	/// <summary>
	/// An empty list adds nothing, so the pile labels are refreshed here directly. Otherwise the
	/// state changes made later in Update refresh them.
	/// </summary>
	public void setCards(List<ICardInstance> cards)
	{
		for(int i = 0; i < cards.Count; ++i)
		{
			addCard(cards[i]);
		}

		if(cards.Count == 0)
		{
			UpdatePileCardCount();
		}
	}

	private PilePreviewElement CreateElement(ICardInstance card)
	{
		string name = "Element" + m_elements.Count;
		GameObject go = new GameObject(name);
		PilePreviewElement newElement = go.AddComponent<PilePreviewElement>();

		newElement.gameObject.AddComponent<RectTransform>();

		newElement.CardInstance	= card;
		// Every new element starts as number 1, the newest; AddElement then raises the numbers of
		// the others.
		newElement.CardIndex	= 1;

		// The lambdas capture the new element, so the shared handlers know which element changed.
		newElement.OnVisiblityChanged	+= visibility						=> OnElementVisibilityChanged(newElement, visibility);
		newElement.OnStateChanged		+= (stateFrom, stateTo)				=> OnElementStateChanged(newElement, stateFrom, stateTo);

		return newElement;
	}

	public void addCard(ICardInstance card)
	{
		PilePreviewElement newElement = CreateElement(card);

		AddElement(newElement);
	}

	public void insertCard(ICardInstance card, int index)
	{
		PilePreviewElement newElement = CreateElement(card);

		InsertElement(newElement, index);
	}

	public void removeCard(CardInstanceId cardId)
	{
		// Finds the first element whose card instance id matches. If none matches, an error is
		// logged and the pile is left unchanged.
		var cardElement = m_elements.FirstOrDefault( e => (e as PilePreviewElement).CardInstance.Id == cardId) as PilePreviewElement;

		if(cardElement == null)
		{
			Debug.LogError("[PilePreview] Cannot remove card instance #" + cardId);
			return;
		}

		// The element leaves the list first. If it still holds a slot and card view, they go back
		// to their pools before the object is destroyed.
		RemoveElement(cardElement);

		// clear Element
		if (cardElement.CardPileSlot != null)
		{
			m_cardViewPool.releaseItem(cardElement.CardPileSlot.CardView);
			m_slotPool.releaseItem(cardElement.CardPileSlot);

			cardElement.CardPileSlot.CardView = null;
			cardElement.CardPileSlot = null;
		}

		Destroy(cardElement.gameObject);

		// Renumbers from list order: the first (oldest) element gets the count and the last gets
		// 1. For example, three elements become 3, 2, 1.
		int count = m_elements.Count;
		foreach (PilePreviewElement e in m_elements)
		{
			e.CardIndex = count;
			count--;
		}

		UpdatePileCardCount();
	}

	private void UpdatePileCardCount()
	{
		m_rightCountText.text = getPileText(m_nbRightPiled, m_elements.Count, !m_leftToRight);
		m_leftCountText.text = getPileText(m_nbLeftPiled, m_elements.Count, m_leftToRight);

		m_leftCountTransform.gameObject.SetActive(m_nbLeftPiled > 0);
		m_rightCountTransform.gameObject.SetActive(m_nbRightPiled > 0);
	}

	/// <summary>
	/// Builds the range of card numbers in a pile of count elements out of tot. The start-side pile
	/// holds the oldest, highest numbers; with tot 10 and count 3 it reads "8 - 10", and the other
	/// pile reads "1 - 3". With a count of 0 or 1 they read just "10" or "1".
	/// </summary>
	private string getPileText(int count, int tot, bool startPile)
	{
		if (count <= 1)
		{
			if(startPile)
			{
				return tot.ToString();
			}
			else
			{
				return "1";
			}
		}
		else
		{
			if (startPile)
			{
				return (tot - count + 1) + " - " + tot;
			}
			else
			{
				return "1 - " + count;
			}
		}
	}

	/// <summary>
	/// Leaving a pile decrements that pile's count, and entering one increments it. Moves between
	/// Preview and None leave both counts alone. The labels refresh after every change.
	/// </summary>
	private void OnElementStateChanged(PilePreviewElement element, PileLayoutElement.State stateFrom, PileLayoutElement.State stateTo)
	{
		switch(stateFrom)
		{
			case (PileLayoutElement.State.RightPiled):
				m_nbRightPiled--;
				break;
			case (PileLayoutElement.State.LeftPiled):
				m_nbLeftPiled--;
				break;
		}

		switch (stateTo)
		{
			case (PileLayoutElement.State.RightPiled):
				m_nbRightPiled++;
				break;
			case (PileLayoutElement.State.LeftPiled):
				m_nbLeftPiled++;
				break;
		}

		UpdatePileCardCount();
	}

	private void OnElementVisibilityChanged(PilePreviewElement element, bool visibility)
	{
		if (visibility)
		{
			if(element.CardPileSlot != null)
			{
				Debug.LogError("[PilePreview] Should not append");
			}

			// instanciate the pile
			bool			isNewInstance;
			// A newly visible element gets a pooled slot parented under it and a pooled card view
			// of the card's type under the slot's dummy. Both sit at zero local position and unit
			// scale.
			CardPileSlot	cardPileSlot	= m_slotPool.getFreeItem(out isNewInstance);

			cardPileSlot.transform.SetParent(element.transform, false);
			cardPileSlot.transform.localPosition	= Vector3.zero;
			cardPileSlot.transform.localScale		= Vector3.one;

			// get a cardView from pool
			bool		isNewCardViewInstance;
			CardView	card = m_cardViewPool.getFreeItem(element.CardInstance.TradingCard.CardData.CardType, out isNewCardViewInstance);

			card.SetCardInstance(element.CardInstance);
			card.transform.SetParent(cardPileSlot.CardDummy, false);
			card.transform.localPosition = Vector3.zero;
			card.transform.localScale = Vector3.one;

			if (!isNewCardViewInstance)
			{
				card.EnableCollider(false);
			}

			RectTransform r				= card.GetComponent<RectTransform>();
			r.anchoredPosition			= Vector2.up * r.sizeDelta.y * -0.5f;

			card.gameObject.SetActive(true);
			cardPileSlot.gameObject.SetActive(true);

			// The slot takes the element's current number. Assigning the slot to the element keeps
			// later renumbering in step.
			cardPileSlot.CardIndex		= element.CardIndex;
			cardPileSlot.CardView		= card;

			// assign CardView to the PileElement
			element.CardPileSlot = cardPileSlot;
		}
		else
		{
			if (element.CardPileSlot == null)
			{
				Debug.LogError("[PilePreview] Should not append");
			}

			// clear Element
			m_cardViewPool.releaseItem(element.CardPileSlot.CardView);
			// A hidden element hands its card view and slot back to their pools and drops both
			// references.
			m_slotPool.releaseItem(element.CardPileSlot);

			element.CardPileSlot.CardView		= null;
			element.CardPileSlot				= null;
		}
	}
}
