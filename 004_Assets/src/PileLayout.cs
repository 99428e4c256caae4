/*
 * Arranges elements along a horizontal scroll view whose two ends act as card piles: elements
 * scrolled past a dummy at either side are squeezed into a short stack, faded and then hidden.
 * Adding, inserting, removing and resizing mark the scroll content dirty, which also marks
 * positions dirty; scrolling marks only positions. Update then resizes the content to hold every
 * element and, in a separate pass, recomputes each element's state, visibility, parent dummy,
 * fades and world position. Subclasses supply the original element size and ratio that scaling
 * starts from.
 */
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

public abstract class PileLayout : MonoBehaviour
{
	[SerializeField]
	private RectTransform				m_resizableContent;

	[SerializeField]
	private ScrollRect					m_scrollRect;

	[SerializeField]
	private RectTransform				m_rightDummy;

	[SerializeField]
	private RectTransform				m_leftDummy;

	[SerializeField]
	private float						m_space;

	[SerializeField]
	protected bool						m_leftToRight;

	[SerializeField]
	[Header("Pile")]
	[Tooltip("distance d'un dummy à partie de laquelle un element est concidéré en pile")]
	private float						m_deltaDistanceToBePiled;

	[SerializeField]
	private float						m_pileOffset;

	[SerializeField]
	private int							m_nbElementVisibleInPile;

	[SerializeField]
	[Header("Anim")]
	[Tooltip("distance d'anim = largeur d'un element * factor")]
	private float						m_fadeToPileDistanceFactor;

	[SerializeField]
	[Tooltip("distance d'anim = largeur d'un element * factor")]
	private float						m_fadeInPileDistanceFactor;

	protected List<PileLayoutElement>	m_elements = new List<PileLayoutElement>();
	/// <summary>
	/// World scale of the layout, refreshed from the lossy scale on each dimension change. Every
	/// distance given in layout units is multiplied by it before being compared with world
	/// positions.
	/// </summary>
	private   float						m_canvasScale = 0.01f;

	private float						m_elementScale;

	private Vector3						m_elementSize;

	private bool						m_scrollContentDirty;
	private bool						m_elementPositionDirty;

	public int ElementCount
	{
		get
		{
			return m_elements.Count;
		}
	}

	protected bool ScrollContentDirty
	{
		get
		{
			return m_scrollContentDirty;
		}
		set
		{
			m_scrollContentDirty = value;

			// A change in content size always moves elements, so setting this flag also requests a
			// position pass.
			if(value)
			{
				ElementPositionDirty = true;
			}
		}
	}

	protected bool ElementPositionDirty
	{
		get
		{
			return m_elementPositionDirty;
		}
		set
		{
			m_elementPositionDirty = value;
		}
	}

	protected abstract Vector2 OriginalElementSize	{ get; }
	protected abstract float OriginalElementRatio	{ get; }

	protected virtual void Awake()
	{
		m_scrollRect.onValueChanged.AddListener(OnScrollValueChanged);

		// The content is pinned at the side the list grows from: right for left-to-right, left
		// otherwise. Extra width therefore extends away from that edge.
		if(m_leftToRight)
		{
			m_scrollRect.content.pivot		= new Vector2(1.0f, 0.5f);
			m_scrollRect.content.anchorMin	= new Vector2(1.0f, 0.0f);
			m_scrollRect.content.anchorMax	= new Vector2(1.0f, 1.0f);
		}
		else
		{
			m_scrollRect.content.pivot		= new Vector2(0.0f, 0.5f);
			m_scrollRect.content.anchorMin	= new Vector2(0.0f, 0.0f);
			m_scrollRect.content.anchorMax	= new Vector2(0.0f, 1.0f);
		}

		m_scrollRect.content.anchoredPosition = new Vector2(0, m_scrollRect.content.anchoredPosition.y);
	}

	private void Update()
	{
		if(ScrollContentDirty)
		{
			// One step of element width plus spacing per element. For example, 10 elements 80 wide
			// with spacing 5 give a width of 850.
			Vector2 scrollSize = new Vector2(m_elements.Count * (m_elementSize.x + m_space), m_scrollRect.content.sizeDelta.y);

			m_scrollRect.content.sizeDelta	= scrollSize;
			ScrollContentDirty		= false;
		}

		if(ElementPositionDirty)
		{
			// compute piles data
			Vector3 rightPilePosition	= m_rightDummy.position;
			Vector3 leftPilePosition	= m_leftDummy.position;

			Vector3 middlePosition		= (rightPilePosition + leftPilePosition) / 2;

			// Pile ends lie m_pileOffset past each dummy. Elements more than
			// m_nbElementVisibleInPile + 1 steps past a dummy are hidden.
			float rightPileEnd			= rightPilePosition.x + m_pileOffset * m_canvasScale;
			float leftPileEnd			= leftPilePosition.x - m_pileOffset * m_canvasScale;
			float rightVisibleArea		= rightPilePosition.x + m_nbElementVisibleInPile * (m_elementSize.x + m_space) * m_canvasScale;
			float leftVisibleArea		= leftPilePosition.x - m_nbElementVisibleInPile * (m_elementSize.x + m_space) * m_canvasScale;
			float rightInvisibleArea	= rightPilePosition.x + (m_nbElementVisibleInPile + 1) * (m_elementSize.x + m_space) * m_canvasScale;
			float leftInvisibleArea		= leftPilePosition.x - (m_nbElementVisibleInPile + 1) * (m_elementSize.x + m_space) * m_canvasScale;

			// parametre d'anim
			float fadeToPileDistance	= m_fadeToPileDistanceFactor * m_elementSize.x * m_canvasScale;
			float fadeInPileDistance	= m_fadeInPileDistanceFactor * m_elementSize.x * m_canvasScale;

			Vector3 startVirtualPosition = Vector3.zero;

			if(m_leftToRight)
			{
				startVirtualPosition = m_scrollRect.content.transform.position - Vector3.right * (m_elementSize.x + m_space) * m_canvasScale / 2;
			}
			else
			{
				startVirtualPosition = m_scrollRect.content.transform.position + Vector3.right * (m_elementSize.x + m_space) * m_canvasScale / 2;
			}

			// transform the element position regarding to the new position
			for(int i = 0; i < m_elements.Count; ++i)
			{
				// Walks from the last added element. The newest sits half a step in from the pivot
				// edge, and each older one sits a step further out.
				PileLayoutElement element = m_elements[m_elements.Count - 1 - i];
				Vector3 virtualPosition;

				if(m_leftToRight)
				{
					virtualPosition = startVirtualPosition - Vector3.right * ((m_elementSize.x + m_space) * i * m_canvasScale);
				}
				else
				{
					virtualPosition = startVirtualPosition + Vector3.right * ((m_elementSize.x + m_space) * i * m_canvasScale);
				}

				// set element state
				if(virtualPosition.x > rightPilePosition.x - m_deltaDistanceToBePiled * m_canvasScale)
				{
					element.CurrentState	= PileLayoutElement.State.RightPiled;
				}
				else if(virtualPosition.x < leftPilePosition.x + m_deltaDistanceToBePiled * m_canvasScale)
				{
					element.CurrentState	= PileLayoutElement.State.LeftPiled;
				}
				else
				{
					element.CurrentState	= PileLayoutElement.State.Preview;
				}

				// set element  visibility
				if(virtualPosition.x > rightInvisibleArea || virtualPosition.x < leftInvisibleArea)
				{
					element.setVisible(false);
				}
				else
				{
					element.setVisible(true);


					// move the element to it's right or left parent
					if(virtualPosition.x < middlePosition.x)
					{
						element.transform.SetParent(m_leftDummy, false);

						if (m_leftToRight)
						{
							element.transform.SetAsFirstSibling();
						}
						else
						{
							element.transform.SetAsLastSibling();
						}

						// compute fade in pile
						element.setFadeToPile(Mathf.Clamp01((virtualPosition.x - leftPilePosition.x) / fadeToPileDistance));
						element.setFadeInPile(Mathf.Clamp01((leftPilePosition.x - virtualPosition.x) / fadeInPileDistance));

						if (virtualPosition.x < leftPilePosition.x)
						{
							// Positions between the dummy and the visible-area edge are squeezed
							// into the short span up to the pile end, and Mathf.Lerp clamps t so
							// anything further out stays at the end. Example: with the edge 2.7
							// and the end 0.3 past the dummy, an element 1.35 past gets t 0.5 and
							// lands 0.15 past.
							float t = (virtualPosition.x - leftVisibleArea) / (leftPilePosition.x - leftVisibleArea);
							virtualPosition = virtualPosition.WithX(Mathf.Lerp(leftPileEnd, leftPilePosition.x, t));
						}
					}
					else
					{
						element.transform.SetParent(m_rightDummy, false);

						if (m_leftToRight)
						{
							element.transform.SetAsLastSibling();
						}
						else
						{
							element.transform.SetAsFirstSibling();
						}

						// compute fade in pile
						element.setFadeToPile(Mathf.Clamp01((rightPilePosition.x - virtualPosition.x) / fadeToPileDistance));
						element.setFadeInPile(Mathf.Clamp01((virtualPosition.x - rightPilePosition.x) / fadeInPileDistance));

						if (virtualPosition.x > rightPilePosition.x)
						{
							// Same squeeze as the left pile, mirrored toward the right pile end.
							float t = (virtualPosition.x - rightPilePosition.x) / (rightVisibleArea - rightPilePosition.x);
							virtualPosition = virtualPosition.WithX(Mathf.Lerp(rightPilePosition.x, rightPileEnd, t));
						}
					}

					// clamp in pile
					virtualPosition = virtualPosition.ClampX(leftPileEnd, rightPileEnd);

					// assign position
					element.transform.position = virtualPosition;
				}
			}

			ElementPositionDirty = false;
		}
	}

	/// <summary>
	/// Each existing element's displayed number rises by one before the new element is appended.
	/// Being last in the list, it is placed nearest the pivot edge by Update. It starts under the
	/// right dummy at the current element scale.
	/// </summary>
	protected void AddElement(PileLayoutElement element)
	{
		foreach (PilePreviewElement e in m_elements)
		{
			e.CardIndex++;
		}

		m_elements.Add(element);

		element.transform.SetParent(m_rightDummy, false);
		element.transform.localScale = Vector3.one * m_elementScale;
		ScrollContentDirty = true;
	}

	/// <summary>
	/// Only elements before index, which are the older ones, have their number raised.
	/// </summary>
	protected void InsertElement(PileLayoutElement element, int index)
	{
		for (int i = 0; i < index; i++)
		{
			(m_elements[i] as PilePreviewElement).CardIndex++;
		}

		m_elements.Insert(index, element);
		element.transform.SetParent(m_rightDummy, false);
		element.transform.localScale = Vector3.one * m_elementScale;
		ScrollContentDirty = true;
	}

	/// <summary>
	/// Setting the state to None makes state listeners drop the element from any pile count.
	/// Releasing and destroying the element is left to the caller.
	/// </summary>
	protected void RemoveElement(PileLayoutElement element)
	{
		m_elements.Remove(element);

		element.CurrentState = PileLayoutElement.State.None;

		ScrollContentDirty = true;
	}

	private void OnScrollValueChanged(Vector2 value)
	{
		ElementPositionDirty = true;
	}

	private void OnRectTransformDimensionsChange()
	{
		m_canvasScale = transform.lossyScale.x;

		UpdateGridSize();
	}

	/// <summary>
	/// Elements fill the scroll view's height at the subclass's ratio. The content width is cut to
	/// whole steps that fit the layout width minus both pile offsets. Example: height 100, ratio
	/// 0.7, spacing 5 and 500 free give width 70, step 75 and 6 steps, so 450.
	/// </summary>
	private void UpdateGridSize()
	{
		float height		= (m_scrollRect.transform as RectTransform).rect.height;
		float width			= (transform as RectTransform).rect.width - m_pileOffset * 2;

		float elementHeight = height;
		float elementWidth	= elementHeight * OriginalElementRatio;

		int horizontalCount = Mathf.FloorToInt(width / (elementWidth + m_space));

		float newWidth = horizontalCount * (elementWidth + m_space);

		m_resizableContent.SetWidth(newWidth);

		m_rightDummy.sizeDelta			= new Vector2(elementWidth, elementHeight);
		m_rightDummy.anchoredPosition	= new Vector2(-elementWidth / 2, 0);

		m_leftDummy.sizeDelta			= new Vector2(elementWidth, elementHeight);
		m_leftDummy.anchoredPosition	= new Vector2(elementWidth / 2, 0);

		// The scale maps the original height onto the new height and is reapplied to every
		// existing element.
		m_elementScale					= elementHeight / OriginalElementSize.y;
		m_elementSize					= OriginalElementSize * m_elementScale;

		foreach (PileLayoutElement e in m_elements)
		{
			e.transform.localScale		= Vector3.one * m_elementScale;
		}

		ScrollContentDirty				= true;
	}
}
