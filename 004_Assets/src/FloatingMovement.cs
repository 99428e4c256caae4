using UnityEngine;

public class FloatingMovement : MonoBehaviour {

	public float amplitude;
	public float speed;
	public float phase;

	Vector3 initPosition;

	// Use this for initialization
	void Start () {
		initPosition = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 newPos = initPosition;
		// Bobs around the starting local position, so any other y movement is overwritten every
		// frame.
		newPos.y = initPosition.y + Mathf.Sin(Time.time * speed + phase) * amplitude;
		transform.localPosition = newPos;
	}
}
