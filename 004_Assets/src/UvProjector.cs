/*
 * Maps the reference SpriteRenderer's sprite onto this UI quad as if projected. The quad's world
 * rectangle is expressed as fractions of the renderer's world bounds, and those fractions are
 * rescaled into the sprite's UV range and written as uv0 on the four vertices. Corner colours from
 * the base class are multiplied in during the same pass, replacing the base ModifyMesh rather than
 * calling it. The RectTransform and SpriteRenderer are looked up once and then cached.
 */
using UnityEngine;
using UnityEngine.UI;

public class UvProjector : CornerGradientImage
{
	[SerializeField]
	private Transform m_refTransform;
	
	private RectTransform m_ownRectCash;
	private SpriteRenderer m_refSpriteRendererCash;
	
	/// <summary>
	/// Computes the vertex colour.
	/// </summary>
	public override void ModifyMesh (VertexHelper vh)
	{
		if (!IsActive ())
			return;
	
		if (m_ownRectCash == null)
			m_ownRectCash = transform as RectTransform;
		
		UIVertex vertex = new UIVertex();
		
		// Order is bottom-left, top-left, top-right, bottom-right, matching vertex indices 0 to 3
		// below.
		Vector2[] uvs = getUvs();
		
		vh.PopulateUIVertex(ref vertex, 0);
		vertex.color = (Color32)((Color)vertex.color * m_bottomLeftColor);
		vertex.uv0 = uvs[0];
		vh.SetUIVertex(vertex, 0);
		
		vh.PopulateUIVertex(ref vertex, 1);
		vertex.color = (Color32)((Color)vertex.color * m_topLeftColor);
		vertex.uv0 = uvs[1];
		vh.SetUIVertex(vertex, 1);
		
		vh.PopulateUIVertex(ref vertex, 2);
		vertex.color = (Color32)((Color)vertex.color * m_topRightColor);
		vertex.uv0 = uvs[2];
		vh.SetUIVertex(vertex, 2);
		
		vh.PopulateUIVertex(ref vertex, 3);
		vertex.color = (Color32)((Color)vertex.color * m_bottomRightColor);
		vertex.uv0 = uvs[3];
		vh.SetUIVertex(vertex, 3);
	}
	
	private Vector2[] getUvs()
	{
		Vector3[] worldCorners = new Vector3[4];
		
		getRefWorldCorner(worldCorners);
		
		Vector3 origin = worldCorners[0];
		// Width and height of the renderer's axis-aligned world bounds; rotation of the reference
		// is not taken into account.
		Vector3 normalize = worldCorners[2] - worldCorners[0];
		
		// The same array is reused; origin and normalize were read out before it is overwritten.
		m_ownRectCash.GetWorldCorners(worldCorners);
		Vector3 localCorner0 = worldCorners[0] - origin;
		Vector3 localCorner2 = worldCorners[2] - origin;
		
		// Example: bounds (0,0) to (4,2), quad corners (1,0.5) and (3,1.5) give uv0 (0.25,0.25)
		// and uv2 (0.75,0.75).
		Vector2 uv0 = new Vector2(localCorner0.x / normalize.x, localCorner0.y / normalize.y);
		Vector2 uv2 = new Vector2(localCorner2.x / normalize.x, localCorner2.y / normalize.y);
		
		Vector2[] spriteUvs = getSpriteUvs();
		
		// sprite.uv[2] serves as the 0,0 point and uv[1] as the 1,1 point; with uv[2] = (0,0) and
		// uv[1] = (0.5,1), a fraction of (0.25,0.25) becomes (0.125,0.25).
		Vector2 origin2 = spriteUvs[2];
		Vector2 normalize2 = spriteUvs[1] - origin2;
		
		uv0 = Vector2.Scale(uv0, normalize2) + origin2;
		uv2 = Vector2.Scale(uv2, normalize2) + origin2;
		
		return new Vector2[] { 
			new Vector2(uv0.x, uv0.y), 
			new Vector2(uv0.x, uv2.y), 
			new Vector2(uv2.x, uv2.y), 
			new Vector2(uv2.x, uv0.y) };
	}
	
	private void getRefWorldCorner(Vector3[] corners)
	{
		if (m_refSpriteRendererCash == null)
			m_refSpriteRendererCash = m_refTransform.gameObject.GetComponent<SpriteRenderer>();
		
		Vector3 bound_min = m_refSpriteRendererCash.bounds.min;
		Vector3 bound_max = m_refSpriteRendererCash.bounds.max;

		corners[0] = bound_min;
		// Only corners 0 and 2 are read by getUvs; the Vector2 casts on 1 and 3 set their z to
		// zero.
		corners[1] = (Vector3)new Vector2(bound_min.x, bound_max.y);
		corners[2] = bound_max;
		corners[3] = (Vector3)new Vector2(bound_max.x, bound_min.y);
	}
	
	private Vector2[] getSpriteUvs()
	{
		if (m_refSpriteRendererCash == null)
			m_refSpriteRendererCash = m_refTransform.gameObject.GetComponent<SpriteRenderer>();
		
		Sprite spriteCash = m_refSpriteRendererCash.sprite;

		return spriteCash.uv;
	}
}
