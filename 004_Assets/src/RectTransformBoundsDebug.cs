using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

/// <summary>
/// Shows the script target RectTransform bounds as a blue wired cube, including some children
/// Shows the script target RectTransform aligned bounds as a red wired square, including some children
/// </summary>
public class RectTransformBoundsDebug : MonoBehaviour
{
	#region SerializeFields

	[SerializeField]
	private bool m_showLocalChildren = true;

	[SerializeField]
	private bool m_showCanvasBounds = true;

	[Header("Non Local Part")]

	[SerializeField]
	private bool m_includeChildren = true;

	[SerializeField]
	private bool m_includeInvisible = true;

	#endregion

	/// <summary>
	/// Blue shows children bounds around the pivot scaled to world units; red shows the canvas
	/// bounds with the chosen children and invisible parts.
	/// </summary>
	private void OnDrawGizmos()
	{
		if (m_showLocalChildren)
		{
			Bounds childrenLocalBounds = (transform as RectTransform).getChildrenLocalBounds();
			// Local bounds are scaled by lossyScale only, so rotation is not taken into account.
			Vector3 childrenLocalCenterOffset = Vector3.Scale(childrenLocalBounds.center, transform.lossyScale);
			Vector3 childrenLocalSize = Vector3.Scale(childrenLocalBounds.size, transform.lossyScale);

			Gizmos.color = Color.blue;
			Gizmos.DrawWireCube(transform.position + childrenLocalCenterOffset, childrenLocalSize);
		}

		if (m_showCanvasBounds)
		{
			Bounds childBounds = gameObject.getCanvasBounds(m_includeChildren, m_includeInvisible);

			Gizmos.color = Color.red;
			Gizmos.DrawWireCube(childBounds.center, childBounds.size);
		}
	}
}
