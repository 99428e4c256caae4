/*
 * Pushes one color and tint to every TintedSpriteRenderer under this object, inactive children
 * included: the group color becomes each child's colorModifier and the group tint becomes its
 * tint. The setters only mark the group dirty. The values reach the children when UpdateRenderers
 * runs, which Awake triggers through the list rebuild and animation triggers after it applies
 * properties.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TintedSpriteRendererGroup : MonoBehaviour {

    /// <summary>
    /// Filled only by UpdateRendererList. UpdateRenderers and SetSpriteColors read it without a
    /// null check, so Awake must have run first.
    /// </summary>
    protected TintedSpriteRenderer[] m_spriteRenderers;

    [SerializeField]
    protected Color m_color = Color.white;
    [SerializeField]
    protected Color m_tint = new Color(1, 1, 1, 0);
    protected bool m_isDirty = true;

    public Color color
    {
        get
        {
            return m_color;
        }
        set
        {
            if (value != m_color)
            {
                m_color = value;
                m_isDirty = true;
            }
        }
    }

    public Color tint
    {
        get
        {
            return m_tint;
        }
        set
        {
            if (value != m_tint)
            {
                m_tint = value;
                m_isDirty = true;
            }
        }
    }

    public bool isDirty
    {
        get
        {
            return m_isDirty;
        }
    }

    protected void Awake()
    {
        UpdateRendererList();
    }

    public void UpdateRendererList()
    {
        m_spriteRenderers = GetComponentsInChildren<TintedSpriteRenderer>(true);
        UpdateRenderers();
    }

    public void UpdateRenderers()
    {
        for (int i = 0, imax = m_spriteRenderers.Length; i < imax; ++i)
        {
            var renderer = m_spriteRenderers[i];
            // Entries are null once a child has been destroyed since the list was built. Call
            // UpdateRendererList after adding or removing children.
            if (null == renderer) continue;
            renderer.colorModifier = m_color;
            renderer.tint = m_tint;
        }

        m_isDirty = false;
    }

    public void SetSpriteColors(Color color)
    {
        for (int i = 0, imax = m_spriteRenderers.Length; i < imax; ++i)
        {
            var renderer = m_spriteRenderers[i];
            if (null == renderer) continue;
            // Sets each child's own color, which the child multiplies with the group's
            // colorModifier.
            renderer.color = color;
        }
    }

    protected void OnDidApplyAnimationProperties()
    {
        if (m_spriteRenderers != null)
        {
            UpdateRenderers();
        }
    }
}
