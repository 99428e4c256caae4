using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Rectangular clip region for non-UI renderers: pushes its world-space rect to registered
/// RendererMaskable children.
/// </summary>
[RequireComponent(typeof(RectTransform))]
[ExecuteInEditMode]
public class Renderer2DMaskRect : MonoBehaviour
{
    public bool IsActive()
    {
        return gameObject.activeInHierarchy && enabled;
    }
    
	protected void OnEnable()
	{
	    // Children re-resolve their nearest mask, so they attach to this one now that it is
	    // active.
	    var list = this.GetComponentsInChildren<IRendererClippable>();
	    foreach (var maskable in list)
	        maskable.RecalculateClipping();
	    this.m_ShouldRecalculateClipRects = true;
	}
	
	protected void OnDisable()
	{
		// Sent before clearing so targets can find another mask; this mask is inactive by now, so
		// they skip it.
		UpdateTargetsClipping();
		this.m_ClipTargets.Clear();
		this.m_Clippers.Clear();
	}

	public void Update()
	{
		PerformClipping();
	}
	
	// Calculate the clipping rect based on Mask detail
	public void PerformClipping()
	{
        // if the parent's transform have changed then we need to recalculate the RenderMask2D clip rects
        if (m_ShouldRecalculateClipRects)
        {
            // Forces a mismatch so the next comparison pushes the rect to every target even when
            // it is unchanged.
            m_clipWoldCorner = RendererMaskable.INFINITE_CLIP_RECT;
            m_ShouldRecalculateClipRects = false;
        }

        // get the current clip regions returned as the form Vector4(min.x, min.y, max.x, max.y)
        Vector4 maskClipRegion = getMaskClipWorldCorners();

		// If the masking area has changed we need to update all clippable objects with the new mask
		if (maskClipRegion != m_clipWoldCorner)
		{
			// update all clip targets
			for (int i = 0; i < m_ClipTargets.Count; i++)
			{
				m_ClipTargets[i].SetClipRect(maskClipRegion);
			}
            m_clipWoldCorner = maskClipRegion;
        }
	}

	// Notify the RenderMask2D that a element is clippable via PerformClipping function
	public void AddClippable(IRendererClippable clippable)
	{
		if (clippable == null)
			return;

		if (!m_ClipTargets.Contains(clippable))
			m_ClipTargets.Add(clippable);

        // A new target gets the current rect at once, without waiting for a change, though before
        // the first PerformClipping that rect is all zeros.
        clippable.SetClipRect(m_clipWoldCorner);
	}

	// Notify the RenderMask2D that a clippable element is now disabled or being destroyed
	public void RemoveClippable(IRendererClippable clippable)
	{
		if (clippable == null)
			return;

		m_ClipTargets.Remove(clippable);
        // A removed target is left unclipped rather than keeping the old rect.
        clippable.SetClipRect(RendererMaskable.INFINITE_CLIP_RECT);
	}

	/// <summary>
	/// The parent mask has changed so we should recalculate
	/// </summary>
	protected void OnTransformParentChanged()
	{
		this.m_ShouldRecalculateClipRects = true;
	}
    
	protected void OnCanvasHierarchyChanged()
	{
        this.m_ShouldRecalculateClipRects = true;
	}

    void UpdateTargetsClipping()
    {
        for (int i = 0; i < m_ClipTargets.Count; ++i)
            m_ClipTargets[i].RecalculateClipping();
    }

    Vector4 getMaskClipWorldCorners()
    {
        var rt = this.transform as RectTransform;
        rt.GetWorldCorners(m_rectWorldCorners);
        // Corners 0 and 2 are bottom-left and top-right, giving (minX, minY, maxX, maxY). This
        // assumes no rotation, or the rect would not be axis-aligned.
        return new Vector4(m_rectWorldCorners[0].x, m_rectWorldCorners[0].y, m_rectWorldCorners[2].x, m_rectWorldCorners[2].y);
    }

    // list of clippable targets
    private List<IRendererClippable> m_ClipTargets = new List<IRendererClippable>();

    private List<Renderer2DMaskRect> m_Clippers = new List<Renderer2DMaskRect>();
    
    private bool m_ShouldRecalculateClipRects;
    private Vector3[] m_rectWorldCorners = new Vector3[4];
    private Vector4 m_clipWoldCorner = Vector4.zero;
}
