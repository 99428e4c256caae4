/*
 * Base panel of the options screen whose subclasses rebuild their contents in Setup, first in
 * Awake and again on each language change. Initialize hides unsupported properties, disables the
 * category when none stay, and widens spacing for the mobile UI. The alpha accessor fades the
 * panel through its CanvasGroup.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class OptionCategory : MonoBehaviour
{
    #region Fields
    [Header("Option Category")]
    [SerializeField]
    protected CanvasGroup m_canvasGroup;

    [SerializeField]
    protected HorizontalOrVerticalLayoutGroup m_layoutGroup;

    [SerializeField]
    protected OptionProperty[] m_properties;
    #endregion

    #region Methods
    public abstract void Setup();
    #endregion

    public virtual void Initialize()
    {
        int propertiesCount = m_properties.Length;
        int unsupportedCount = 0;

        for (int i = 0; i < propertiesCount; ++i)
        {
            OptionProperty prop = m_properties[i];
            if (!prop.supported)
            {
                ++unsupportedCount;
                prop.gameObject.SetActive(false);
            }
        }

        // Also true for an empty array, so a category with no properties ends up disabled.
        if (unsupportedCount == propertiesCount)
        {
            enabled = false;
        }

        if (PlayerPreferences.UseMobileUI)
        {
            // The spacing is multiplied in place, so each further call to Initialize doubles it
            // again.
            m_layoutGroup.spacing *= 2.0f;
        }
    }

    #region Accessors
    public float alpha
    {
        get { return m_canvasGroup.alpha; }
        set { m_canvasGroup.alpha = value; }
    }
    #endregion // Accessors

    #region "Unity Methods"
    protected void Awake()
    {
        Setup();
        if (GameSingleton.HasInstance)
        {
            GameSingleton.Instance.OnLanguageChanged += Setup;
        }
    }

    protected void OnDestroy()
    {
        if (GameSingleton.HasInstance)
        {
            GameSingleton.Instance.OnLanguageChanged -= Setup;
        }
    }
    #endregion
}
