/*
 * Sends a UI graphic's generated geometry into a separate Mesh on a MeshFilter, which draws it
 * with the Image sprite's texture set through a property block. The texture is set once, on the
 * first rebuild that finds no cached renderer.
 */
using UnityEngine.Rendering;
using UnityEngine;
using UnityEngine.UI;

public class CanvasToMesh : BaseMeshEffect {
	[SerializeField]	protected MeshFilter m_meshFilter;
	[SerializeField]	[NonEditable]	protected Mesh m_mesh;

	protected MeshRenderer m_meshRenderer;
	protected Texture m_texture;

	public override void ModifyMesh(VertexHelper vh)
	{
		if (!IsActive()) {
			return;
		}

		if(m_mesh == null)
		{
			m_mesh = new Mesh();
			m_mesh.name = "Mesh_Yeah";
			m_meshFilter.sharedMesh = m_mesh;
		}
		if(m_meshRenderer == null)
		{
			m_texture = GetComponent<Image> ().sprite.texture;

			MaterialPropertyBlock props_text = new MaterialPropertyBlock();
			props_text.Clear();
			props_text.SetTexture("_MainTex", m_texture);
			
			m_meshRenderer = m_meshFilter.GetComponent<MeshRenderer> ();
			m_meshRenderer.SetPropertyBlock (props_text);			
		}
		vh.FillMesh(m_mesh);
		m_mesh.RecalculateBounds();		
		// Clearing the helper after the copy leaves the canvas with no vertices to draw, so the
		// geometry appears only through the MeshRenderer.
		vh.Clear ();
	}
}
