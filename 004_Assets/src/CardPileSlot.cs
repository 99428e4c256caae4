/*
 * Holds one card view under a dummy transform and shows that card's number. Its RectTransform size
 * gives the card size and aspect ratio that the pile layout scales from. Setting CardIndex updates
 * both the stored number and the label text.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardPileSlot : MonoBehaviour
{
	[SerializeField]
	protected Text			m_indexText;

	[SerializeField]
	protected CanvasGroup	m_indexCanvasGroup;

	[SerializeField]
	protected Transform		m_cardDummy;			// must be child of this.transform as cardView will be and we need all visual to be render by the same camera

	private CardView		m_cardView;

	protected RectTransform	m_rectTransform;
	protected int			m_cardIndex;

	public Transform CardDummy
	{
		get
		{
			return m_cardDummy;
		}
	}

	public CardView CardView
	{
		get
		{
			return m_cardView;
		}
		set
		{
			m_cardView = value;
		}
	}

	/// <summary>
	/// Caches the RectTransform on first read, since nothing else sets it. PilePreview reads this
	/// value straight from the prefab.
	/// </summary>
	public Vector2 OriginalCardSize
	{
		get
		{
			if (m_rectTransform == null)
			{
				m_rectTransform = transform as RectTransform;
			}

			return m_rectTransform.sizeDelta;
		}
	}

	public float OriginalCardRatio
	{
		get
		{
			return OriginalCardSize.x / OriginalCardSize.y;
		}
	}

	public int CardIndex
	{
		get
		{
			return m_cardIndex;
		}
		set
		{
			m_cardIndex				= value;
			m_indexText.text		= value.ToString();
		}
	}

	public float IndexAlpha
	{
		set
		{
			m_indexCanvasGroup.alpha = value;
		}
	}
}
