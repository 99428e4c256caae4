/*
 * Separator layout whose only addition is setting its layout group's spacing.
 */
using UnityEngine;
using UnityEngine.UI;

public class HorizontalOrVerticalSeparatorLayout : SeparatorLayout
{
    [SerializeField]
    private HorizontalOrVerticalLayoutGroup m_layout;

    public void setSpace(float space)
    {
        m_layout.spacing = space;
    }
}
