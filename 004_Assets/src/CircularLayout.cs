/*
 * Places all children evenly on a circle of m_radius around this object each time Rotation is set;
 * the angle is in radians and adds m_startRotationOffset.
 */
using UnityEngine;

class CircularLayout : MonoBehaviour
{
    [SerializeField]
    private float m_startRotationOffset;
    [SerializeField]
    private float m_rotationOffset;
    [SerializeField]
    private float m_radius = 200;

    public float Rotation
    {
        get
        {
            return m_rotationOffset;
        }
        set
        {
            m_rotationOffset = value;
            Layout(m_rotationOffset + m_startRotationOffset);
        }
    }

	private void Layout(float rotation)
	{
		int t = transform.childCount;
		// E.g. 4 children, radius 200, rotation 0: angles 0, π/2, π, 3π/2 give (200,0), (0,200),
		// (-200,0), (0,-200).
		var rOffset = Mathf.PI * 2 / t;
		for (var i = 0; i < t; i++)
		{
			var child = transform.GetChild(i);
			var x = Mathf.Cos(rOffset * i + rotation)*m_radius;
			var y = Mathf.Sin(rOffset * i + rotation)*m_radius;
			child.localPosition = new Vector3(x, y, 0);
		}
	}
}
