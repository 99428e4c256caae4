/*
 * Makes non-UI renderers and GAF clips under a Canvas use that Canvas's sorting layer and order.
 * CollectRenderers caches the Canvas and the renderers and clips on this object, plus its children
 * when m_withChildren is set, dropping renderers that share a GameObject with a
 * RendererSortingOverriderExcluder. UpdateRendererSortingOrders copies the canvas values onto them
 * when the parent or canvas hierarchy changes. CollectRenderers must run first, in Awake or by
 * hand, or updates do nothing.
 */
using System.Linq;
using UnityEngine;

[RequireComponent(typeof(Canvas))]
public class RendererSortingOverrider : MonoBehaviour
{
    [SerializeField]
    private bool m_collectRenderersOnAwake = true;
    [SerializeField]
    private bool m_withChildren = true;

    private Renderer[] m_renderers;

    private GAFInternal.Core.GAFBaseClip [] m_gaf;

    private Canvas m_canvas;

    /// <summary>
    /// Last values written to the renderers; -1 until the first update.
    /// </summary>
    private int m_sortingOrder = -1;
    private int m_sortingLayer  = -1;

    private void Awake()
    {
        if (m_collectRenderersOnAwake)
        {
            CollectRenderers();
        }
    }

    void OnTransformParentChanged()
    {
        UpdateRendererSortingOrders();
    }

    void OnCanvasHierarchyChanged()
    {
        UpdateRendererSortingOrders();
    }

    /// <summary>
    /// Get All Renderers in the children.
    /// Call this method, if Awake has been called BEFORE the object and its children has been instantiated.
    /// </summary>
    public void CollectRenderers()
    {
        m_canvas = GetComponent<Canvas>();

        if (m_withChildren)
        {
            m_renderers = GetComponentsInChildren<Renderer>(true);
            m_gaf = GetComponentsInChildren<GAFInternal.Core.GAFBaseClip>(true);
            // An excluder removes only the renderers on its own GameObject, not on that object's
            // children; GAF clips are not filtered.
            var excluders = GetComponentsInChildren<RendererSortingOverriderExcluder>(true).Select( e => e.gameObject);
            m_renderers = m_renderers.Where(r => !excluders.Contains(r.gameObject)).ToArray();
        }
        else
        {
            m_renderers = GetComponents<Renderer>();
            m_gaf = GetComponents<GAFInternal.Core.GAFBaseClip>();
            var excluders = GetComponents<RendererSortingOverriderExcluder>().Select( e => e.gameObject);
            m_renderers = m_renderers.Where(r => !excluders.Contains(r.gameObject)).ToArray();
        }
    }

    /// <summary>
    /// Update the SortingOrderand the SortingLayerID of each renderers.
    /// </summary>
    public void UpdateRendererSortingOrders()
    {
        if (m_canvas == null || m_renderers == null)
        {
            return;
        }

        int sortingOrder = m_canvas.sortingOrder;
        int sortingLayer = m_canvas.sortingLayerID;

        // Skips both loops when the canvas layer and order match the last values written.
        if (m_sortingOrder == sortingOrder && m_sortingLayer == sortingLayer)
        {
            return;
        }

        for (int i = 0; i < m_renderers.Length; i++)
        {
            m_renderers[i].sortingLayerID = sortingLayer;
            m_renderers[i].sortingOrder = sortingOrder;
        }

        for (int i = 0; i < m_gaf.Length; i++) {
            // GAF clips receive the same layer and order through their settings' sprite layer ID
            // and value.
            m_gaf[i].settings.spriteLayerID = sortingLayer;
            m_gaf[i].settings.spriteLayerValue = sortingOrder;
        }

        m_sortingOrder = sortingOrder;
        m_sortingLayer = sortingLayer;
    }

}
