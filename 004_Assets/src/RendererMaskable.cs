/*
 * Lets plain renderers be clipped by a Renderer2DMaskRect. The component searches upward for the
 * nearest active mask, stopping at a Canvas. It registers with that mask, and the mask pushes its
 * world-space rectangle through SetClipRect. Every tracked renderer gets that rectangle as
 * _ClipRect in a MaterialPropertyBlock. With no mask, or when not maskable or inactive, the
 * rectangle is infinite, meaning no clipping. Hierarchy, parent and setting changes all re-run the
 * mask lookup or the renderer list.
 */
using UnityEngine;
using System;

[ExecuteInEditMode]
public class RendererMaskable : MonoBehaviour, IRendererClippable
{
    /// <summary>
    /// Negative-to-positive infinity on both axes clips nothing.
    /// </summary>
    public static Vector4 INFINITE_CLIP_RECT = new Vector4(Single.NegativeInfinity, Single.NegativeInfinity, Single.PositiveInfinity, Single.PositiveInfinity);
    [SerializeField]
    private bool m_includeChildren = true;
    [SerializeField]
    private bool m_Maskable = true;

    public bool includeChildren
    {
        get
        {
            return m_includeChildren;
        }
        set
        {
            if (value == this.m_includeChildren)
                return;
            m_includeChildren = value;
            UpdateRendererList();
        }
    }

    public bool maskable
    {
        get
        {
            return m_Maskable;
        }
        set
        {
            if (value == m_Maskable)
                return;
            m_Maskable = value;
            UpdateMaskParent();
        }
    }

    public bool IsActive()
    {
        return gameObject.activeInHierarchy && enabled;
    }

    protected void Start()
    {
        // Until Start creates the block, setMaterialProperty does nothing, so clip rects set
        // earlier only take effect here.
        m_propertyBlock = new MaterialPropertyBlock();
        UpdateMaskParent();
        UpdateRendererList();
    }
    protected void OnDestroy()
    {
        if (m_parentMask != null)
            m_parentMask.RemoveClippable(this);
    }

    protected void OnTransformChildrenChanged()
    {
        if (!m_includeChildren)
            return;
        UpdateRendererList();
    }

    protected void OnTransformParentChanged()
    {
        UpdateMaskParent();
    }
    protected void OnCanvasHierarchyChanged()
    {
        UpdateMaskParent();
    }

    public void RecalculateClipping()
    {
        UpdateMaskParent();
    }

    public void SetClipRect(Vector4 value)
    {
        m_clipWoldCorner = value;
        setMaterialProperty(value);
    }

    void UpdateRendererList()
    {
        // Renderers being dropped are first reset to no clipping, and the stored rect is then
        // applied to the new list.
        setMaterialProperty(INFINITE_CLIP_RECT);
        if (this.m_includeChildren)
        {
            // Inactive children are included, so they are already clipped when they become active.
            m_renderers = GetComponentsInChildren<Renderer>(true);
        }
        else
        {
            var renderer = GetComponent<Renderer>();
            if (renderer != null)
            {
                m_renderers = new Renderer[] { renderer };
            }
            else
            {
                m_renderers = new Renderer[0];
            }
        }

        setMaterialProperty(m_clipWoldCorner);
    }
    void UpdateMaskParent()
    {
        // Leaving the old mask unregisters this component. Re-adding to the same mask does not
        // duplicate it but does reapply the mask's current rect.
        var newParent = maskable && IsActive() ? GetMaskInParent() : null;
        if (newParent != m_parentMask && m_parentMask != null)
            m_parentMask.RemoveClippable(this);
        if (newParent != null)
        {
            newParent.AddClippable(this);
        }
        else
        {
            SetClipRect(INFINITE_CLIP_RECT);
        }

        m_parentMask = newParent;
    }

    Renderer2DMaskRect GetMaskInParent()
    {
        // The search starts at the parent, so a mask on this object itself is ignored.
        var this_t = transform.parent;
        while (this_t != null)
        {
            var candidateMask = this_t.GetComponent<Renderer2DMaskRect>();

            if (candidateMask != null && candidateMask.IsActive())
            {
                return candidateMask;
            }

            // A Canvas ends the search, but a mask on the Canvas object itself is still found,
            // since masks are checked first.
            var parentCanvas = this_t.GetComponent<Canvas>();
            if (parentCanvas)
                break;

            this_t = this_t.parent;
        }

        return null;
    }

    void setMaterialProperty(Vector4 clipRect)
    {
        if (m_renderers == null || m_propertyBlock == null)
            return;
        for (int i = 0; i < m_renderers.Length; ++i)
        {
            if (m_renderers[i] != null)
            {
                // Reading the block first keeps the other properties already set on that renderer.
                m_renderers[i].GetPropertyBlock(m_propertyBlock);
                m_propertyBlock.SetVector("_ClipRect", clipRect);
                m_renderers[i].SetPropertyBlock(m_propertyBlock);

            }
        }
    }

    private Renderer2DMaskRect m_parentMask = null;
    private Renderer[] m_renderers;
    private MaterialPropertyBlock m_propertyBlock;

    // Current clampedRect
    private Vector4 m_clipWoldCorner = INFINITE_CLIP_RECT;
}
