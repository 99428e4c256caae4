/*
 * Moves the object between the points transforms on key presses. The arrow keys step forward or
 * back with wrap-around, and keypad 0–3 jump to those indices. A move lerps position and rotation
 * from lastPoint to currentPoint through the curve while timer runs 0 to 1, and new keys are
 * ignored until it ends.
 */
using UnityEngine;

public class CamMenuMovement : MonoBehaviour {

    public Transform []points;
    public float speed;
    public AnimationCurve animationCurve;

    bool isMoving;
    int currentPoint;
    int lastPoint;
    float timer;

    Vector3 lastPosition;
    Vector2 lastRotation;
	// Use this for initialization
	void Start () {
        // Needs at least one point; the object starts at points[0].
        transform.position = points[0].position;
        transform.rotation = points[0].rotation;
        lastPoint = 0;
        currentPoint = 0;
        timer = 0;
        isMoving = false;
    }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.RightArrow) && !isMoving)
        {
            isMoving = true;
            lastPoint = currentPoint;
            // Wraps around: with 4 points, Right from index 3 goes to 0, and Left from 0 goes to
            // 3.
            if(currentPoint < points.Length-1)
            {
                currentPoint++;
            }
            else
            {
                currentPoint = 0;
            }
        }

        if (Input.GetKeyDown(KeyCode.LeftArrow) && !isMoving)
        {
            isMoving = true;
            lastPoint = currentPoint;
            if (currentPoint > 0)
            {
                currentPoint--;
            }
            else
            {
                currentPoint = points.Length-1;
            }
        }

        if (isMoving)
        {
            timer += Time.deltaTime * speed;
            float animCurve = animationCurve.Evaluate(timer);
            transform.position = Vector3.Lerp(points[lastPoint].position, points[currentPoint].position, animCurve);
            transform.rotation = Quaternion.Lerp(points[lastPoint].rotation, points[currentPoint].rotation, animCurve);
        }

        // A keypad jump starts on the next frame, since the move step above has already run this
        // frame.
        if (Input.GetKeyDown(KeyCode.Keypad0) && !isMoving)
        {
            isMoving = true;
            lastPoint = currentPoint;
            currentPoint = 0;
        }
        if (Input.GetKeyDown(KeyCode.Keypad1) && !isMoving)
        {
            isMoving = true;
            lastPoint = currentPoint;
            // Keypad indices are fixed, so keypad 1–3 need at least 2–4 points.
            currentPoint = 1;
        }
        if (Input.GetKeyDown(KeyCode.Keypad2) && !isMoving)
        {
            isMoving = true;
            lastPoint = currentPoint;
            currentPoint = 2;
        }
        if (Input.GetKeyDown(KeyCode.Keypad3) && !isMoving)
        {
            isMoving = true;
            lastPoint = currentPoint;
            currentPoint = 3;
        }


        // Ends the move once timer passes 1 and resets it for the next move.
        if (timer > 1)
        {
            isMoving = false;
            timer = 0;
        }
    }

}
