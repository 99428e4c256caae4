/*
 * Colours a quad so that it continues a gradient defined on another element. Each corner of this
 * rect is moved into world space and then into the gradient owner's local space, and the colour
 * getColorAt returns there multiplies that vertex's colour. Nothing changes when the effect is
 * inactive or no source is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class CornerGradientImage_FromParent : BaseMeshEffect
{
	[SerializeField]
	protected BaseCornerGradient m_parentCornerGradient;
	
	/// <summary>
	/// Computes the vertex colour.
	/// </summary>
	public override void ModifyMesh (VertexHelper vh)
	{
		if (!IsActive () || m_parentCornerGradient == null)
			return;

		UIVertex vertex = new UIVertex();

		// Only the four corners are sampled, so between them the colour is interpolated linearly
		// across the quad rather than sampled again.
		RectTransform rectTransform = transform as RectTransform;
		
		Transform parentTransform = m_parentCornerGradient.transform;
		
		vh.PopulateUIVertex(ref vertex, 1);
		// Top-left corner (xMin, yMax): TransformPoint takes it from this rect's local space to
		// world, and InverseTransformPoint takes it into the source's local space, which is the
		// space getColorAt is given. The three corners below follow the same chain.
		vertex.color = (Color32)((Color)vertex.color * m_parentCornerGradient.getColorAt(parentTransform.InverseTransformPoint(rectTransform.TransformPoint(new Vector3(rectTransform.rect.xMin, rectTransform.rect.yMax)))));
		vh.SetUIVertex(vertex, 1);
		
		vh.PopulateUIVertex(ref vertex, 0);
		vertex.color = (Color32)((Color)vertex.color * m_parentCornerGradient.getColorAt(parentTransform.InverseTransformPoint(rectTransform.TransformPoint(new Vector3(rectTransform.rect.xMin, rectTransform.rect.yMin)))));
		vh.SetUIVertex(vertex, 0);

		vh.PopulateUIVertex(ref vertex, 3);
		vertex.color = (Color32)((Color)vertex.color * m_parentCornerGradient.getColorAt(parentTransform.InverseTransformPoint(rectTransform.TransformPoint(new Vector3(rectTransform.rect.xMax, rectTransform.rect.yMin)))));
		vh.SetUIVertex(vertex, 3);
		
		vh.PopulateUIVertex(ref vertex, 2);
		vertex.color = (Color32)((Color)vertex.color * m_parentCornerGradient.getColorAt(parentTransform.InverseTransformPoint(rectTransform.TransformPoint(new Vector3(rectTransform.rect.xMax, rectTransform.rect.yMax)))));
		vh.SetUIVertex(vertex, 2);	
	}
}
