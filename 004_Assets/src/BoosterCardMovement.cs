/*
 * Each time the object is enabled, it waits movementDelay and then moves along a quadratic Bézier
 * curve. The curve runs from its recorded start position through midPos to endPos, and rotation is
 * lerped toward endPos. The movement curve eases the progress, and OnMoveEnd fires when progress
 * reaches 1.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

public class BoosterCardMovement : MonoBehaviour {

	[SerializeField]
    private Transform midPos;
    [SerializeField]
    private Transform endPos;
    [SerializeField]
    private AnimationCurve movementCurve;
    [SerializeField]
    private float movementSpeed;
    [SerializeField]
    private float movementDelay;

    [HideInInspector]
    public bool destroyable;
    
    /// <summary>
    /// Recorded once in Start, so every re-enable moves from the original pose, not the current
    /// one.
    /// </summary>
    private Vector3 startPos;
    private Quaternion startRot;

    public event Action OnMoveEnd = null;

    void Start ()
    {
        startPos = transform.localPosition;
        startRot = transform.localRotation;
    }

    /// <summary>
    /// At t=0 this gives startPos and at t=1 endPos. At t=0.5 it gives 0.25·start + 0.5·mid +
    /// 0.25·end.
    /// </summary>
    Vector3 GetQuadraticCoordinates(float t)
    {
        return Mathf.Pow(1 - t, 2) * startPos + 2 * t * (1 - t) * midPos.localPosition + Mathf.Pow(t, 2) * endPos.localPosition;
    }

    /// <summary>
    /// The coroutine's first yield ensures Start has recorded the start pose before the first
    /// movement step.
    /// </summary>
    public void OnEnable()
    {
        StartCoroutine(MoveCard());
    }

    IEnumerator MoveCard()
    {
        yield return new WaitForSeconds(movementDelay);
        float value = 0f;
        while (value < 1)
        {
            value += Time.deltaTime * movementSpeed;
            float curveEv = movementCurve.Evaluate(value);
            Vector3 newPos = GetQuadraticCoordinates(curveEv);
            transform.localPosition = newPos;
            transform.localRotation = Quaternion.Lerp(startRot, endPos.localRotation, curveEv);
            yield return null;
        }
        OnMoveEnd.SafeInvoke();
    }
}
