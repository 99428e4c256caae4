/*
 * Resizes the grid cells so three god slots fit side by side within the padded width, never larger
 * than the target size. The cell keeps the target aspect ratio, and every slot is scaled by the
 * same factor. It runs in edit mode too, using the grid and slots found once in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[ExecuteInEditMode]
public class DraftGodSlotLayout : MonoBehaviour {
    private GridLayoutGroup m_layout = null;
    private DraftGodSlot[] m_godSlots = null;
    [SerializeField]
    protected Vector2 m_targetCellSize = new Vector2(690, 1042);

    private void Awake()
    {
        m_layout = GetComponent<GridLayoutGroup>();
        m_godSlots = GetComponentsInChildren<DraftGodSlot>();
    }
    private void OnRectTransformDimensionsChange()
    {
        // Slots are gathered only in Awake, so nothing happens if none existed then.
        if (m_godSlots == null || m_godSlots.Length == 0)
        {
            return;
        }

        Rect rect = (transform as RectTransform).rect;
        float totalPaddingWidth = m_layout.padding.left + m_layout.padding.right;
        float maxWidth = rect.width - totalPaddingWidth;
        // Example: width 1500 with padding 30+30 leaves 1440; 1440/3 is 480, below 690, so cells
        // become 480 by about 725 and the scale is about 0.696.
        float newX = Mathf.Min(m_targetCellSize.x, maxWidth / 3f);
        float newY = newX * m_targetCellSize.y / m_targetCellSize.x;
        float scale = newY / m_targetCellSize.y;
        Vector3 scaleV3 = new Vector3(scale, scale, scale);
        m_layout.cellSize = new Vector2(
            newX,
            newY);
        for (int i = 0; i < m_godSlots.Length; ++i)
        {
            m_godSlots[i].transform.localScale = scaleV3;
        }
    }
}
