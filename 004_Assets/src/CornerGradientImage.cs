/*
 * Tints the four vertices of a simple quad UI mesh by multiplying each vertex colour by the
 * matching corner colour from the base class, using index 0 for bottom-left, 1 for top-left, 2 for
 * top-right and 3 for bottom-right. The mesh must have at least four vertices.
 */
using UnityEngine;
using UnityEngine.UI;

public class CornerGradientImage : BaseCornerGradient
{
	/// <summary>
	/// Computes the vertex colour.
	/// </summary>
	public override void ModifyMesh (VertexHelper vh)
	{
		if (!IsActive ())
			return;
	
		UIVertex vertex = new UIVertex();
		vh.PopulateUIVertex(ref vertex, 1);
		// Multiplying keeps the existing colour as a factor: for example, white (1,1,1,1) times
		// (1,0,0,0.5) gives (1,0,0,0.5).
		vertex.color = (Color32)((Color)vertex.color * m_topLeftColor);
		vh.SetUIVertex(vertex, 1);
		
		vh.PopulateUIVertex(ref vertex, 0);
		vertex.color = (Color32)((Color)vertex.color * m_bottomLeftColor);
		vh.SetUIVertex(vertex, 0);
		
		vh.PopulateUIVertex(ref vertex, 3);
		vertex.color = (Color32)((Color)vertex.color * m_bottomRightColor);
		vh.SetUIVertex(vertex, 3);
		
		vh.PopulateUIVertex(ref vertex, 2);
		vertex.color = (Color32)((Color)vertex.color * m_topRightColor);
		vh.SetUIVertex(vertex, 2);	
	}
}
