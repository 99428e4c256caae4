using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The Base component in History View. Manage Basic operations and information for all Author and Targets that can be displayed.
/// </summary>
public class HistoryVisualObject : MonoBehaviour
{
    /// <summary>
    /// Dummy holding effect objects
    /// </summary>
    [SerializeField]
    [Header("Base part")]
    private Transform m_effectDummy;

    /// <summary>
    /// The list of effect currently visible on this object.
    /// </summary>
    private List<HistoryVisualEffect> m_visualEffectList = new List<HistoryVisualEffect>();

    /// <summary>
    /// The dummy holding effect objects.
    /// </summary>
    public Transform EffectDummy
    {
        get { return m_effectDummy; }
    }

    /// <summary>
    /// To parent an effect on this HistoryVisualObject
    /// </summary>
    /// <param name="effect">The effect to parent</param>
    public void attachEffect(HistoryVisualEffect effect)
    {
        // The effect is reset to the dummy's origin and unit scale, whatever transform its prefab
        // had.
        effect.transform.SetParent(m_effectDummy, false);
        effect.transform.localPosition = Vector3.zero;
        effect.transform.localScale = Vector3.one;
        m_visualEffectList.Add(effect);
    }

    /// <summary>
    /// To set the color overlay this HistoryVisualObject should use.
    /// </summary>
    /// <param name="value">The color to apply on this object</param>
    public virtual void setFadeColor(Color value)
    {
        // The fade is forwarded to every attached effect; subclasses add their own parts after
        // this.
        for (int i = 0; i < m_visualEffectList.Count; i++)
        {
            m_visualEffectList[i].setFadeColor(value);
        }
    }
}
