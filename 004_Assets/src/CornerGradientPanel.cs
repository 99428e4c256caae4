/*
 * Tints a nine-sliced panel mesh by giving each of its 36 vertices to one of four corner groups
 * and multiplying its colour by that corner's colour. It also overrides getNorlalizedPos so that
 * positions are normalised against the region inside the sprite's borders rather than against the
 * full rect.
 */
using UnityEngine;
using UnityEngine.UI;

public class CornerGradientPanel : BaseCornerGradient
{
	protected Sprite m_cachedSprite;
	
	/// <summary>
	/// The four tables together list every index from 0 to 35 exactly once, nine per corner, so
	/// each vertex gets exactly one tint; the mesh needs at least 36 vertices.
	/// </summary>
	protected static readonly int[] m_topLeftIndex = {  5, 6,  8, 9, 10, 11, 17,    20,    21 };
	protected static readonly int[] m_topRightIndex = { 18,   22,   23,   29, 30,   32, 33, 34, 35 };
	protected static readonly int[] m_bottomLeftIndex = {  0,  1,  2,  3,  4,      7,  12, 13,   16 };
	protected static readonly int[] m_bottomRightIndex = { 14, 15,     19,   24, 25, 26, 27, 28, 31 };

	/// <summary>
	/// Computes the vertex colour.
	/// </summary>
	public override void ModifyMesh (VertexHelper vh)
	{
		if (!IsActive ())
			return;

        UIVertex vertex = new UIVertex();

        for (int i = 0; i < m_topLeftIndex.Length; i++)
		{
			vh.PopulateUIVertex(ref vertex, m_topLeftIndex[i]);
			vertex.color = (Color32)((Color)vertex.color * m_topLeftColor);
			vh.SetUIVertex(vertex, m_topLeftIndex[i]);
		}

		for (int i = 0; i < m_topRightIndex.Length; i++)
		{
			vh.PopulateUIVertex(ref vertex, m_topRightIndex[i]);
			vertex.color = (Color32)((Color)vertex.color * m_topRightColor);
			vh.SetUIVertex(vertex, m_topRightIndex[i]);
		}

		for (int i = 0; i < m_bottomLeftIndex.Length; i++)
		{
			vh.PopulateUIVertex(ref vertex, m_bottomLeftIndex[i]);
			vertex.color = (Color32)((Color)vertex.color * m_bottomLeftColor);
			vh.SetUIVertex(vertex, m_bottomLeftIndex[i]);
		}

		for (int i = 0; i < m_bottomRightIndex.Length; i++)
		{
			vh.PopulateUIVertex(ref vertex, m_bottomRightIndex[i]);
			vertex.color = (Color32)((Color)vertex.color * m_bottomRightColor);
			vh.SetUIVertex(vertex, m_bottomRightIndex[i]);
		}
	}

    /// <summary>
    /// Maps a local point to 0..1 across the inner area between the borders. Example: rect xMin
    /// -50, width 100, left border 10, right border 20 gives xMin -40 and xRange 70, so x = 30 maps
    /// to (30+40)/70 = 1. Points inside a border fall outside 0..1.
    /// </summary>
    protected override Vector2 getNorlalizedPos(Vector2 localPos)
    {
        Rect rect = (transform as RectTransform).rect;
        // The sprite is cached on first use and not read again, so a later sprite change on the
        // Image is not picked up here.
        if (m_cachedSprite == null)
            m_cachedSprite = GetComponent<Image>().sprite;

        // Sprite border is a Vector4 of left, bottom, right and top, so x and z trim the width and
        // y and w trim the height.
        float xMin = rect.xMin + m_cachedSprite.border.x;
        float xRange = rect.width - (m_cachedSprite.border.x + m_cachedSprite.border.z);
        float yMin = rect.yMin + m_cachedSprite.border.y;
        float yRange = rect.height - (m_cachedSprite.border.y + m_cachedSprite.border.w);

        return new Vector2((localPos.x - xMin) / xRange, (localPos.y - yMin) / yRange);
    }
}
