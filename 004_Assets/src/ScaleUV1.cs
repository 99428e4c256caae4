/*
 * Writes a second UV set, uv1, on every vertex by scaling uv0 about m_center by the inverse of
 * m_scale; uv0 is left unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScaleUV1 : BaseMeshEffect
{
    [SerializeField]
    protected Vector2 m_center;

    [SerializeField]
    protected Vector2 m_scale;

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive())
            return;

        UIVertex vertex = new UIVertex();

        for (var i = 0; i < vh.currentVertCount; i++)
        {
            vh.PopulateUIVertex(ref vertex, i);

            vertex.uv1 = vertex.uv0 - m_center;
            // Example: centre (0.5,0.5), scale (2,2), uv0 (1,1) gives (0.5,0.5) times (0.5,0.5)
            // plus 0.5, which is (0.75,0.75); a larger scale pulls uv1 towards the centre.
            vertex.uv1.Scale(new Vector2(1 / m_scale.x, 1 / m_scale.y));
            vertex.uv1 += m_center;

            vh.SetUIVertex(vertex, i);
        }
    }
}
