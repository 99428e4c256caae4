/*
 * Positions an iso object through IsoWorld's non-reversed static mapping plus a set z offset, so
 * its placement ignores the board orientation chosen by Setup; it also runs in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class StaticIsoObject : IsoObject
{
	[SerializeField]
	protected float m_zOffset = 0f;

    [SerializeField, HideInInspector]
    protected int m_sortingLayerId = 0;

	public float zOffset
	{
		get { return m_zOffset; }
	}

    public int sortingLayerId
    {
        get { return m_sortingLayerId; }
    }

	protected override void UpdatePosition()
	{
        Vector3 localPos = IsoWorld.StaticIsoToLocal(m_localIsoPosition);
        // Added after conversion, so it moves only local z and leaves x and y as mapped.
        localPos.z += m_zOffset;
		transform.localPosition = localPos;
		// The base UpdatePosition is replaced, so the dirty flag must be cleared here too.
		m_localIsoPositionIsDirty = false;
	}
}
