/*
 * Arranges the listed children evenly on a circle around this object and spins them. Each child
 * also bobs up and down on a sine wave shifted by a per-child phase. Start places them at rest;
 * Update recomputes every position from Time.time, so no error builds up.
 */
using UnityEngine;

public class FloatingCircleMovement : MonoBehaviour {

	[SerializeField]
	protected Transform[] m_children;
	[SerializeField]
	[Header("Rotation")]
	protected float m_circleSpeed;
	[SerializeField]
	protected float m_circleRadius;
	[SerializeField]
	[Header("Height")]
	protected float m_heightSpeed;
	[SerializeField]
	protected float m_heightAmplitude;
	[SerializeField]
	protected float m_heightPhaseDelta;

	void Start()
	{
		var n = m_children.Length;
		// Angle step between children. Four children sit 90 degrees apart, with index 0 at +z.
		var dt = 2 * Mathf.PI / n;
		for (var i = 0; i < n; ++i) {
			var child = m_children[i];
			var x = Mathf.Sin(i * dt) * m_circleRadius;
			var z = Mathf.Cos(i * dt) * m_circleRadius;
			child.localPosition = new Vector3(x, 0, z);
		}
	}
	
	void Update ()
	{
		var n = m_children.Length;
		var circlePhase = Time.time * m_circleSpeed;
		var dt = 2 * Mathf.PI / n;
		var heightPhase = Time.time * m_heightSpeed;
		for (var i = 0; i < n; ++i) {
			var child = m_children[i];
			var x = Mathf.Sin(circlePhase + i * dt) * m_circleRadius;
			var z = Mathf.Cos(circlePhase + i * dt) * m_circleRadius;
			// The height phase steps by m_heightPhaseDelta per child, independent of the child's
			// angle on the circle.
			var y = Mathf.Sin(heightPhase + i * m_heightPhaseDelta) * m_heightAmplitude;
			child.localPosition = new Vector3(x, y, z);
		}
	}
}
