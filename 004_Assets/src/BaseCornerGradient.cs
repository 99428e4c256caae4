using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base of the mesh effects that tint a UI element with one colour per corner. getColorAt gives
/// the bilinear blend of the four corners at a point of the element's local space, so children
/// can sample their parent's gradient.
/// </summary>
[RequireComponent(typeof(RectTransform))]
public abstract class BaseCornerGradient : BaseMeshEffect
{
    [SerializeField]
    protected Color m_topLeftColor = Color.white;

    [SerializeField]
    protected Color m_topRightColor = Color.white;

    [SerializeField]
    protected Color m_bottomLeftColor = Color.white;

    [SerializeField]
    protected Color m_bottomRightColor = Color.white;

    public Color getColorAt(Vector2 localPos)
    {
        Vector2 pos = getNorlalizedPos(localPos);
        float x = Mathf.Clamp01(pos.x);
        float y = Mathf.Clamp01(pos.y);
        Color bottom = Color.Lerp(m_bottomLeftColor, m_bottomRightColor, x);
        Color top = Color.Lerp(m_topLeftColor, m_topRightColor, x);
        return Color.Lerp(bottom, top, y);
    }

    /// <summary>
    /// Position in the rect as 0..1 on each axis (0,0 at the bottom left corner).
    /// </summary>
    protected virtual Vector2 getNorlalizedPos(Vector2 localPos)
    {
        Rect rect = (transform as RectTransform).rect;
        return new Vector2((localPos.x - rect.xMin) / rect.width, (localPos.y - rect.yMin) / rect.height);
    }
}
