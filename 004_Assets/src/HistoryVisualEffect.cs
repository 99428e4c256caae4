using System.Collections.Generic;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base of the effects shown on a history object (trigger tint, property boosts...): each sets
/// itself up from the game events it stands for, and follows the object's fade colour.
/// </summary>
public abstract class HistoryVisualEffect : MonoBehaviour
{
    private readonly List<Graphic> m_renderers = new List<Graphic>();
    private readonly List<Color> m_baseColors = new List<Color>();

    /// <summary>
    /// Sets the effect up for the given history object from its events; implementations call
    /// UpdateRenderersList last.
    /// </summary>
    public abstract void setInfo(HistoryVisualObject visualObject, List<GameEvent> events);

    /// <summary>
    /// Tints every graphic of the effect by the fade colour, over the colour it had when listed.
    /// </summary>
    public void setFadeColor(Color value)
    {
        for (int i = 0; i < m_renderers.Count; i++)
        {
            if (m_renderers[i] != null)
            {
                m_renderers[i].color = m_baseColors[i] * value;
            }
        }
    }

    /// <summary>
    /// Lists the graphics under the effect and their current colours.
    /// </summary>
    protected void UpdateRenderersList()
    {
        m_renderers.Clear();
        m_baseColors.Clear();
        foreach (Graphic graphic in GetComponentsInChildren<Graphic>(true))
        {
            m_renderers.Add(graphic);
            m_baseColors.Add(graphic.color);
        }
    }
}
