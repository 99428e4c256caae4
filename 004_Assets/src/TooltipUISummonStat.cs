/*
 * Animated menu that shows a single stat string in its text field.
 */
using UnityEngine.UI;
using UnityEngine;
public class TooltipUISummonStat : AnimatedMenu
{
    [SerializeField]
    protected Text m_text = null;

    public void setInfo(string text)
    {
        m_text.text = text;
    }
}
