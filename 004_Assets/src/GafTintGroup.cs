/*
 * Holds a shared tint and raises OnTintChanged when it changes through the setter or after
 * animation applies properties; GafTint components below it listen and rebuild their colour.
 */
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

public class GafTintGroup : MonoBehaviour
{
    public event System.Action OnTintChanged;

    [SerializeField]
    private Color m_tint = Color.white;

    /// <summary>
    /// Tint info
    /// </summary>
    public Color Tint
    {
        get { return m_tint; }
        set
        {
            if (value != m_tint)
            {
                m_tint = value;
                UpdateTint();
            }
        }
    }

    /// <summary>
    /// Animation writes the serialized tint directly, bypassing the setter, so this callback is
    /// what notifies listeners.
    /// </summary>
    protected void OnDidApplyAnimationProperties()
    {
        UpdateTint();
    }

    private void UpdateTint()
    {
        OnTintChanged.SafeInvoke();
    }
}
