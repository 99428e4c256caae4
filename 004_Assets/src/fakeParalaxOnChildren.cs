/*
 * Gives a parallax feel to a set of layer objects by shifting and scaling them based on their
 * depth gap to the UI camera. Start records each layer's starting depth gap, scale and position.
 * Update changes them only in frames where this object or the camera moved since the previous
 * frame.
 */
using UnityEngine;

public class fakeParalaxOnChildren : MonoBehaviour {
	[SerializeField]	protected float m_moveFactor = 1f;
	[SerializeField]	protected float m_scaleFactor = 1f;
	[SerializeField]	protected GameObject[] m_layers;
	protected Transform m_camera;
	protected Vector3 m_previousCameraPos, m_previousPos;
	protected Vector3[] m_layerInitialPosition;
	protected Vector3[] m_previousLayerPosition;
	protected Vector3[] m_layerTinitialScale;
			protected float[] m_initialDistance;
	protected Vector2[] m_center;

	private void Start () {
		// The previous-position array has to be allocated before InitialPosition, because that
		// method fills it.
		m_camera = GameSingleton.Instance.CameraUI.transform;
		m_previousLayerPosition = new Vector3[m_layers.Length];

		InitialDistance();
		InitialScale();
		InitialPosition();
	}
	
	private void Update () {
		// Both stored positions start as zero vectors, so the first Update also runs the
		// adjustment unless the object and the camera both sit at the origin.
		if (PositionHasChanged()) {
			ScaleChildren();
			MoveChildren();
		}
		m_previousPos = transform.position;
		m_previousCameraPos = m_camera.transform.position;
	}

	protected void MoveChildren () {
		for(int i = 0; i < m_layers.Length; i++)
		{
			float distance = Distance(Axis.z, m_layers[i].transform.position, m_camera.position);
			// The movement since the last recorded position is divided by the depth gap. A layer
			// that moved 2 units at a depth of 10 gets 0.2 extra, times the move factor, with z
			// left alone.
			Vector3 delta = (m_layers[i].transform.position - m_previousLayerPosition[i]) / distance;
			delta.z = 0;
			// The position is recorded before the shift is added, so the shift counts toward the
			// next frame's delta.
			m_previousLayerPosition[i] = m_layers[i].transform.position;
			m_layers[i].transform.position += delta * m_moveFactor;
		}
	}

	protected void ScaleChildren () {

		for(int i = 0; i < m_layers.Length; i++)
		{
			float distance = Distance(Axis.z, m_layers[i].transform.position, m_camera.position);
			// Depth gap from 10 to 20 with a factor of 1 gives (20 - 10) / 20 = 0.5, which is
			// subtracted from each axis of the starting scale. A layer that comes closer than its
			// start gets a negative value and grows.
			float deltaScale = (distance - m_initialDistance[i]) * m_scaleFactor / distance;
			m_layers[i].transform.localScale = m_layerTinitialScale[i] - new Vector3(deltaScale, deltaScale, deltaScale);
		}
	}

	protected bool PositionHasChanged () {
		bool hasChanged = m_previousPos != transform.position
		|| m_previousCameraPos != m_camera.position;
		return hasChanged;
	}

		protected enum Axis
	{
		x, y, z
	}

	/// <summary>
	/// Returns the absolute difference on the chosen axis only. This class only calls it with z.
	/// </summary>
	protected float Distance(Axis axis, Vector3 v1, Vector3 v2)
	{
		float dist;

		switch (axis) {

		case Axis.x:
			dist = Mathf.Abs (v1.x - v2.x);
			break;
		case Axis.y:
			dist = Mathf.Abs (v1.y - v2.y);
			break;
		case Axis.z:
			dist = Mathf.Abs (v1.z - v2.z);
			break;
		default:
			dist = 0;
			break;
		}
		return dist;
	}

	protected void InitialDistance()
	{
		m_initialDistance = new float[m_layers.Length];

		for(int i = 0; i < m_layers.Length; i++)
		{
			m_initialDistance[i] = Distance(Axis.z, m_camera.position, m_layers[i].transform.position);
		}
	}

	protected void InitialScale()
	{
		m_layerTinitialScale = new Vector3[m_layers.Length];

		for(int i = 0; i < m_layers.Length; i++)
		{
			m_layerTinitialScale[i] = m_layers[i].transform.localScale;
		}
	}

	protected void InitialPosition()
	{
		m_layerInitialPosition = new Vector3[m_layers.Length];

		for(int i = 0; i < m_layers.Length; i++)
		{
			m_layerInitialPosition[i] = m_layers[i].transform.position;
			// Seeding the previous positions makes the first MoveChildren delta measure from the
			// starting position.
			m_previousLayerPosition[i] = m_layers[i].transform.position;
		}
	}
}
