/*
 * Pile element for one card instance that stores the card and its displayed number. While it holds
 * a slot, it forwards the number and fade values to that slot; with no slot, fades are ignored.
 */
using UnityEngine;

public class PilePreviewElement : PileLayoutElement
{
	private int				m_cardIndex;
	private ICardInstance	m_cardinstance;
	private CardPileSlot	m_cardPileSlot;

	public int CardIndex
	{
		get
		{
			return m_cardIndex;
		}
		set
		{
			m_cardIndex = value;

			if(m_cardPileSlot != null)
			{
				m_cardPileSlot.CardIndex = value;
			}
		}
	}

	public ICardInstance CardInstance
	{
		get
		{
			return m_cardinstance;
		}
		set
		{
			m_cardinstance = value;
		}
	}

	public CardPileSlot CardPileSlot
	{
		get
		{
			return m_cardPileSlot;
		}
		set
		{
			m_cardPileSlot = value;
			if (m_cardPileSlot != null)
			{
				m_cardPileSlot.CardIndex = m_cardIndex;			
			}
		}
	}

	public override void setFadeToPile(float value)
	{
		if(m_cardPileSlot == null)
			return;

		m_cardPileSlot.IndexAlpha = value;
	}

	public override void setFadeInPile(float value)
	{
		if (m_cardPileSlot == null)
			return;

		// Fade in pile darkens the card linearly, from white at 0 to black at 1.
		m_cardPileSlot.CardView.SetColor(Color.Lerp(Color.white, Color.black, value));
	}
}
