/*
 * Gives a UI mesh a bottom-to-top gradient. A first pass finds the lowest and highest vertex y; a
 * second multiplies each vertex colour by the blend of the bottom and top colours at that vertex's
 * relative height. Colours are set per vertex, so the gradient is only as fine as the mesh's
 * vertices. With no vertices, both loops are skipped.
 */
using UnityEngine;
using UnityEngine.UI;

public class VerticalGradientPanel : BaseMeshEffect
{
    [SerializeField]
    protected Color m_topColor = Color.white;

    [SerializeField]
    protected Color m_bottomColor = Color.white;

    public Color TopColor
    {
        get { return m_topColor; }
        set { m_topColor = value; }
    }

    public Color BottomColor
    {
        get { return m_bottomColor; }
        set { m_bottomColor = value; }
    }

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive())
            return;

        UIVertex vertex = new UIVertex();
        int count = vh.currentVertCount;

        float minY = float.MaxValue;
        float maxY = float.MinValue;

        float y;
        for (int i = 0; i < count; i++)
        {
            vh.PopulateUIVertex(ref vertex, i);
            
            y = vertex.position.y;
            
            if (y > maxY)
                maxY = y;
            if (y < minY)
                minY = y;
        }
        
        // Example: y runs from -50 to 50, so height is 100 and a vertex at y = 0 gets t = 0.5,
        // halfway between the two colours.
        float height = maxY - minY;
       
        for (int i = 0; i < count; i++)
        {
            vh.PopulateUIVertex(ref vertex, i);
            y = vertex.position.y;
            // Color.Lerp clamps t to 0..1, and the result multiplies the existing vertex colour
            // rather than replacing it.
            vertex.color = (Color32)((Color)vertex.color * Color.Lerp(m_bottomColor, m_topColor, (y - minY) / height));
            vh.SetUIVertex(vertex, i);
        }
    }
}
