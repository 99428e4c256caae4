/*
 * Moves this object through a list of transforms one leg at a time, easing position and rotation
 * with separate curves. Each leg starts in Update while the object is idle. The next point is
 * jittered by randomPositions and turned to face along the leg, and the object interpolates toward
 * it until the position timer passes 1. At that point the particle system under that point plays.
 * OnEnable restarts from point 0.
 */
using UnityEngine;

public class FXMovePointToPoint : MonoBehaviour
{
    public Transform[] points;
    public Vector3[] randomPositions;
    public float speed;
    public float rotSpeed;
    public AnimationCurve animationCurve;
    public AnimationCurve rotAnimationCurve;


    public bool disableOnEnd;
    bool isMoving;

    int currentPoint;
    int lastPoint;
    float timer;
    float rotTimer;

    Vector3 lastPosition;
    Vector2 lastRotation;

    void OnEnable()
    {
        // Snapping to the first point gives each run the same start.
        transform.position = points[0].position;
        transform.rotation = points[0].rotation;
        lastPoint = 0;
        currentPoint = 0;
        timer = 0;
        rotTimer = 0;
        isMoving = false;
    }

    // Update is called once per frame
    void Update ()
    {
        // Once all points are used and disableOnEnd is off, each new leg runs from the last point
        // to itself. Only the timer advances, and that point's particles play again every time it
        // passes 1.
        if (!isMoving)
        {
            isMoving = true;
            lastPoint = currentPoint;

            // Every point except the last gets a random shift. The last is only turned and keeps
            // its place.
            if (currentPoint < points.Length - 2)
            {
                currentPoint++;

                Vector3 pos = points[currentPoint].localPosition;

                if (currentPoint < randomPositions.Length)
                {
                    pos.x += Random.Range(-randomPositions[currentPoint].x, randomPositions[currentPoint].x);
                    pos.y += Random.Range(-randomPositions[currentPoint].y, randomPositions[currentPoint].y);
                    pos.z += Random.Range(-randomPositions[currentPoint].z, randomPositions[currentPoint].z);
                }

                // The jitter is written into the point transform itself, so shifts add up across
                // enables.
                points[currentPoint].localPosition = pos;

                Vector3 dist = points[currentPoint].position - points[lastPoint].position;
                points[currentPoint].rotation = Quaternion.LookRotation(dist.normalized);
            }
            //end
            else if (currentPoint < points.Length - 1)
            {
                currentPoint++;
                Vector3 dist = points[currentPoint].position - points[lastPoint].position;
                points[currentPoint].rotation = Quaternion.LookRotation(dist.normalized);
            }
            else if (disableOnEnd)
                gameObject.SetActive(false);
        }

        if (isMoving)
        {
            // Leg duration depends on speed, not distance: speed 0.5 makes any leg last two
            // seconds.
            timer += Time.deltaTime * speed;
            rotTimer += Time.deltaTime * rotSpeed;

            float animT = animationCurve.Evaluate(timer);
            float animR = rotAnimationCurve.Evaluate(rotTimer);

            transform.position = Vector3.Lerp(points[lastPoint].position, points[currentPoint].position, animT);
            transform.rotation = Quaternion.Lerp(points[lastPoint].rotation, points[currentPoint].rotation, animR);
        }

        // Only the position timer ends a leg. rotTimer is reset too, so a slower rotation curve is
        // cut off where it stands.
        if (timer > 1)
        {
            isMoving = false;
            timer = 0;
            rotTimer = 0;

            ParticleSystem particle = points[currentPoint].GetComponentInChildren<ParticleSystem>();

            if (particle)
            {
                particle.Play();
            }
        }

    }
}
