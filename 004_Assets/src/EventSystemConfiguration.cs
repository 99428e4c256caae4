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
    /// threshold. Where dpi reads 0 the standalone pixel threshold is used instead.
    /// </summary>
    protected void Awake()
    {
        // Mobile DPI
        int dragThreshold = Screen.dpi > 0
            ? (int)Math.Round(m_mobileInchDragThreshold * Screen.dpi)
            : m_standalonePixelDragThreshold;
        m_eventSystem.pixelDragThreshold = dragThreshold;
    }
}
