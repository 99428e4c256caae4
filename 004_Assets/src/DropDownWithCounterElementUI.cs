using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A drop-down entry with a counter badge (new or modified cards); the badge hides at 0.
/// </summary>
public class DropDownWithCounterElementUI : DropDownElementUI
{
    [SerializeField]
    protected GameObject m_counterBadge;

    [SerializeField]
    protected Text m_counterText;

    private int m_counter;

    public int Counter
    {
        get { return m_counter; }
        set
        {
            m_counter = value;
            if (m_counterText != null)
            {
                m_counterText.text = value.ToString();
            }
            if (m_counterBadge != null)
            {
                m_counterBadge.SetActive(value > 0);
            }
        }
    }
}
