/*
 * Sizes a four-column, two-row card grid next to a deck panel whenever the container's rect
 * changes, in edit mode too. The grid gets the width left after the deck and spacing. Cells fit
 * that width at the card aspect ratio, or the height if two rows would overflow. Three separators
 * are then placed at column boundaries.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class DraftCardLayout : MonoBehaviour
{
	[SerializeField]
	protected HorizontalLayoutGroup m_horizontalLayout;

	[SerializeField]
	protected GridLayoutGroup m_gridLayout;

	[SerializeField]
	protected LayoutElement m_gridLayoutElement;

	[SerializeField]
	protected LayoutElement m_deckLayoutElement;

	[SerializeField]
	protected RectTransform[] m_separators;

	[SerializeField]
	protected Vector2 m_cardSizeReference = new Vector2(730f, 940f);

	[SerializeField]
	protected float m_deckPreferredWidth = 512f;

	[SerializeField]
	protected float m_deckPreferredWidthMobile = 512f;

	private void OnRectTransformDimensionsChange()
	{
		Rect rect = (m_horizontalLayout.transform as RectTransform).rect;
		float deckWidth = ((!PlayerPreferences.UseMobileUI) ? m_deckPreferredWidth : m_deckPreferredWidthMobile);
		float gridWidth = rect.width - deckWidth - m_horizontalLayout.spacing;
		float cardRatio = m_cardSizeReference.x / m_cardSizeReference.y;
		// Four columns share three gaps: a 1000 grid with spacing 20 gives (1000-60)/4 = 235 wide
		// and about 302.6 high at 730:940.
		float cellWidth = (gridWidth - 3f * m_gridLayout.spacing.x) / 4f;
		float cellHeight = cellWidth / cardRatio;
		// With a 500 high rect and spacing 20, the height wins: 240 high and about 186.4 wide.
		if (2f * cellHeight + m_gridLayout.spacing.y > rect.height)
		{
			cellHeight = (rect.height - m_gridLayout.spacing.y) / 2f;
			cellWidth = cellHeight * cardRatio;
		}
		// Cells are floored to whole pixels, and width they leave unused is taken off the grid,
		// e.g. 186 gives 804 instead of 1000.
		cellWidth = Mathf.Floor(cellWidth);
		cellHeight = Mathf.Floor(cellHeight);
		float excessWidth = gridWidth - (cellWidth * 4f + 3f * m_gridLayout.spacing.x);
		if (excessWidth > 0f)
		{
			gridWidth -= excessWidth;
		}
		m_gridLayout.cellSize = new Vector2(cellWidth, cellHeight);
		float preferredHeight = 2f * cellHeight + m_gridLayout.spacing.y;
		m_gridLayoutElement.minWidth = gridWidth;
		m_deckLayoutElement.preferredWidth = deckWidth;
		m_deckLayoutElement.preferredHeight = preferredHeight;
		// One column pitch, one cell plus spacing; the first three entries of m_separators sit at
		// minus one pitch, zero and plus one pitch.
		float separatorOffset = cellWidth + m_gridLayout.spacing.x;
		m_separators[0].anchoredPosition = new Vector2(0f - separatorOffset, 0f);
		m_separators[1].anchoredPosition = new Vector2(0f, 0f);
		m_separators[2].anchoredPosition = new Vector2(separatorOffset, 0f);
	}
}
