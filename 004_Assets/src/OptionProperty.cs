/*
 * Options row that highlights its background while the pointer is over it and reports whether it
 * belongs on this build.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class OptionProperty : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    /// <summary>
    /// Marked as flags so that All sets both bits.
    /// </summary>
    [Flags]
    public enum BuildOption
    {
        Standalone = 1,
        Mobile = 2,
        All = Standalone | Mobile
    }

    #region Fields
    [SerializeField]
    [Header("Background")]
    protected Image m_backgroundImage;

    [Header("Property")]
    [SerializeField]
    protected BuildOption m_buildOption = BuildOption.All;

    /// <summary>
    /// Same colour as the hover one but fully transparent, so only the hover state shows.
    /// </summary>
    [SerializeField]
    protected Color m_backgroundColor = new Color32(0X54, 0X68, 0XFF, 0X00);

    [SerializeField]
    protected Color m_backgroundColorHover = new Color32(0X54, 0X68, 0XFF, 0X26); // Blue 15%
    #endregion // Fields

    protected void Awake()
    {
        m_backgroundImage.color = m_backgroundColor;
    }

    public bool supported
    {
        // Only the Mobile bit is tested: Mobile and All pass, while Standalone alone returns false
        // and OptionCategory.Initialize hides that row.
        get { return (m_buildOption & BuildOption.Mobile) != 0; }
    }

    #region EventSystems
    public void OnPointerEnter(PointerEventData eventData)
    {
        m_backgroundImage.color = m_backgroundColorHover;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        m_backgroundImage.color = m_backgroundColor;
    }
    #endregion // EventSystems
}
