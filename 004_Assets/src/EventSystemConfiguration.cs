using System;
using UnityEngine;

public abstract class MonoBehaviourUI : MonoBehaviour
{
}

public class EventSystemConfiguration : MonoBehaviour
{
    [SerializeField]
    protected UnityEngine.EventSystems.EventSystem m_eventSystem;

    [SerializeField]
    protected int m_standalonePixelDragThreshold = 8;

    [SerializeField]
    protected float m_mobileInchDragThreshold = 0.08f;

    /// <summary>
    /// Sets the drag threshold from a physical distance: 0.08 inch at 160 dpi is a 13 pixel
    /// threshold. Where dpi reads 0 the threshold becomes 0; the standalone pixel value is never
    /// used here.
    /// </summary>
    protected void Awake()
    {
        // Mobile DPI
        int dragThreshold = (int)Math.Round(m_mobileInchDragThreshold * Screen.dpi);
        m_eventSystem.pixelDragThreshold = dragThreshold;
    }
}
