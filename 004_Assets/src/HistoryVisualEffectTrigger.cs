using Pelnerix.OMG.Games.Data.Events;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The component to manage Trigger in history view
/// </summary>
public class HistoryVisualEffectTrigger : HistoryVisualEffect
{
    [Header("Resources")]
    [SerializeField]
    private Color m_cardColor;

    /// <summary>
    /// Initialise this HistoryVisualEffectTrigger
    /// </summary>
    /// <param name="visualObject">The HistoryVisualObject holding this HistoryVisualEffect</param>
    /// <param name="events">All GameEvent to match with this effect</param>
    public override void setInfo(HistoryVisualObject visualObject, List<GameEvent> events)
    {
        // Only cards take the tint. The events list is not read; the tint is applied whatever
        // events are passed.
        if (visualObject is HistoryVisualObjectCard)
            (visualObject as HistoryVisualObjectCard).setColor(m_cardColor);

        // Must stay last so the renderer list is refreshed after the colour change.
        UpdateRenderersList();//Get to the end of the function
    }
}
