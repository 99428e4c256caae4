/*
 * Animated menu whose only added behavior is setting its label text.
 */
using UnityEngine;
using UnityEngine.UI;
public class TooltipUIBigInfo : AnimatedMenu
{
    [SerializeField]
    protected Text m_text = null;

    public void setInfo(string label)
    {
        m_text.text = label;
    }
}
