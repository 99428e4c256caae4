/*
 * Tab button that switches the options screen to its category and tints its background by pointer
 * state. Hover and press colours apply only while the button is inactive. Exit and release restore
 * the base colour only when the current tint is the matching hover or press colour, so they never
 * overwrite the active colour. A click on an inactive button asks the options screen to show this
 * button's category.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class OptionCategoryButton
: MonoBehaviour
, IPointerClickHandler
, IPointerEnterHandler
, IPointerExitHandler
, IPointerDownHandler
, IPointerUpHandler
{
    #region Fields
    [SerializeField]
    protected OptionUI m_ui;

    [SerializeField]
    protected OptionCategory m_category;

    [SerializeField]
    protected Image m_backgroundImage;

    [SerializeField]
    protected Color m_backgroundColor = new Color32(0X1D, 0X2B, 0X56, 0XFF); // Blue

    [SerializeField]
    protected Color m_backgroundColorHover = new Color32(0X2A, 0X62, 0X88, 0XFF);

    [SerializeField]
    protected Color m_backgroundColorDown = new Color32(0X37, 0X99, 0XBA, 0XFF);

    [SerializeField]
    protected Color m_backgroundColorActive = new Color32(0X44, 0XD1, 0XEC, 0XFF); // Light Blue

    protected bool m_active = false;
    #endregion // Fields

    #region Accessors
    public OptionCategory category
    {
        get { return m_category; }
    }

    public bool active
    {
        get { return m_active; }
        set
        {
            // Only a real change repaints, so setting false on an already inactive button keeps
            // any hover or press tint.
            if (m_active != value)
            {
                m_backgroundImage.color = value ? m_backgroundColorActive : m_backgroundColor;
                m_active = value;
            }
        }
    }
    #endregion // Accessors

    #region Unity Methods
    protected void Awake()
    {
        if (!m_active)
        {
            m_backgroundImage.color = m_backgroundColor;
        }
    }
    #endregion // Unity Methods

    #region EventSystems
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (!m_active)
        {
            m_backgroundImage.color = m_backgroundColorHover;
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        // The check compares colours rather than m_active, so leaving while pressed keeps the
        // press tint until release.
        if (m_backgroundImage.color == m_backgroundColorHover)
        {
            m_backgroundImage.color = m_backgroundColor;
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!m_active)
        {
            m_backgroundImage.color = m_backgroundColorDown;
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (m_backgroundImage.color == m_backgroundColorDown)
        {
            m_backgroundImage.color = m_backgroundColor;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (!m_active)
        {
            // Clicking the active tab does nothing; ShowCategory is what marks this button active.
            m_ui.ShowCategory(this);
        }
    }
    #endregion // EventSystems
}
