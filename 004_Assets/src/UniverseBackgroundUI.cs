using UnityEngine;

/// <summary>
/// The background behind the menus: the universe (animated scenery) and a plain background over
/// it. Menus show or hide the universe when they open (UniverseBackgroundVisibility) and may turn
/// the plain background off while they are open.
/// </summary>
public class UniverseBackgroundUI : MonoBehaviourUI
{
    [SerializeField]
    private GameObject m_universe;

    [SerializeField]
    private GameObject m_background;

    /// <summary>
    /// Shows the screen, with or without the universe.
    /// </summary>
    public void SetState(bool showUniverse)
    {
        gameObject.SetActive(true);
        if (m_universe != null)
        {
            m_universe.SetActive(showUniverse);
        }
    }

    public void SetBackgroundEnable(bool enable)
    {
        if (m_background != null)
        {
            m_background.SetActive(enable);
        }
    }

    /// <summary>
    /// Hides the whole screen (in fights).
    /// </summary>
    public void Disable()
    {
        gameObject.SetActive(false);
    }
}
