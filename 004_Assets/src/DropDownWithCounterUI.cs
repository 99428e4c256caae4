/*
 * Keeps DropDownUI's list, header and selection, but builds entries from the counter element
 * prefab so each entry carries its own badge. The header's Counter is set by the caller.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A drop-down whose entries carry counters, with the total shown on the header.
/// </summary>
public class DropDownWithCounterUI : DropDownUI
{
    [SerializeField]
    protected DropDownWithCounterElementUI m_counterElementPrefab;

    [SerializeField]
    protected GameObject m_counterBadge;

    [SerializeField]
    protected Text m_counterText;

    private int m_counter;

    /// <summary>
    /// Null when the selected entry is not a counter element.
    /// </summary>
    public new DropDownWithCounterElementUI SelectedElement
    {
        get { return base.SelectedElement as DropDownWithCounterElementUI; }
    }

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
                // The badge shows only for a value above zero.
                m_counterBadge.SetActive(value > 0);
            }
        }
    }

    /// <summary>
    /// This hides rather than overrides the base method, so a call through a DropDownUI reference
    /// clones m_elementPrefab instead.
    /// </summary>
    public new DropDownWithCounterElementUI addElement(string label, Sprite sprite = null, Color? color = null)
    {
        return AddElement(m_counterElementPrefab, label, sprite, color);
    }
}
