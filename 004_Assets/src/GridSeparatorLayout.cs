/*
 * Separator layout on a grid layout group, with setters for its constraint count and spacing.
 */
using UnityEngine;
using UnityEngine.UI;

public class GridSeparatorLayout : SeparatorLayout
{
    [SerializeField]
    private GridLayoutGroup m_layout;

    public void setsetConstraint(int constraint)
    {
        m_layout.constraintCount = constraint;
    }

    public void setSpace(Vector2 space)
    {
        m_layout.spacing = space;
    }
}
