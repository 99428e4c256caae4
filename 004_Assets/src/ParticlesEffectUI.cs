/*
 * Makes child renderers draw with the sorting layer and order of the Canvas on this object, so
 * effects layer with the UI. Awake collects the renderers and drops those sharing a GameObject
 * with a ParticlesEffectUIExcluder. Start and parent or canvas hierarchy changes reapply the
 * values.
 */
using System.Linq;
using UnityEngine;

[RequireComponent(typeof(Canvas))]
public class ParticlesEffectUI : MonoBehaviour
{
	#region Fields

	private Canvas m_canvas;
	private Renderer[] m_renderers;
	/// <summary>
	/// The -1 start values make the first update apply unless the canvas reports exactly those
	/// values.
	/// </summary>
	private int m_sortingOrder = -1;
	private int m_sortingLayer = -1;

	#endregion

	#region Unity Methods

	private void Awake()
	{
		m_canvas = GetComponent<Canvas>();
		m_renderers = GetComponentsInChildren<Renderer>(true);

		var excluders = GetComponentsInChildren<ParticlesEffectUIExcluder>(true)
			.Select(e => e.gameObject);
		// Exclusion matches by GameObject only, so renderers on an excluder's children stay
		// included.
		m_renderers = m_renderers
			.Where(r => !excluders.Contains(r.gameObject))
			.ToArray();
	}

	private void OnTransformParentChanged()
	{
		UpdateSortingOrder();
	}

	private void OnCanvasHierarchyChanged()
	{
		UpdateSortingOrder();
	}

	private void Start()
	{
		UpdateSortingOrder();
	}

	#endregion

	#region Private Methods

	private void UpdateSortingOrder()
	{
		if (m_canvas == null) return;
		int order = m_canvas.sortingOrder;
		int layer = m_canvas.sortingLayerID;
		// Skips the loop when neither value changed since the last update.
		if (m_sortingOrder == order && m_sortingLayer == layer) return;
		for (int i = 0; i < m_renderers.Length; ++i)
		{
			m_renderers[i].sortingLayerID = layer;
			m_renderers[i].sortingOrder = order;
		}
		m_sortingOrder = order;
		m_sortingLayer = layer;
	}

	#endregion
}

/// <summary>
/// Empty marker, and its presence alone excludes renderers on the same object.
/// </summary>
public class ParticlesEffectUIExcluder : MonoBehaviour
{
	#region Unity Methods

	#region Event functions

	private void Start()
	{
	}
	
	private void Update()
	{
	}

	#endregion

	#endregion
}
