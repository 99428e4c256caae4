/*
 * Models a board-cell effect that covers a rectangle around `m_origin` and spreads outward one
 * ring per unit of distance. Setting `parameters` caches the half sizes and the time the spread
 * takes. `done` waits for that time plus one full `duration`. `Affects` picks the cells whose ring
 * distance falls between 0 and `propagationDistance`. `GetEffect` delays each ring by distance
 * divided by speed, plays `curve` over `duration`, and scales the result by `attenuation` across
 * the distance.
 */
using System;
using UnityEngine;

public class BoardCellRectangleEffect : BoardCellEffect
{
    [SerializeField]
    protected Parameters m_parameters;
    protected float m_halfWidth;
    protected float m_halfLength;
    protected float m_propagationDuration;

    public override BoardCellEffect.Parameters parameters
    {
        get { return m_parameters; }
        set
        {
            // Throws `InvalidCastException` if the value is a different `Parameters` subtype.
            m_parameters = (Parameters)value;
            m_halfWidth = m_parameters.width * 0.5f;
            m_halfLength = m_parameters.length * 0.5f;

            // With zero or negative speed the duration is zero, so the effect does not spread.
            m_propagationDuration = 0f;
            if (m_parameters.propagationSpeed > 0f)
            {
                // Time for the spread to reach its outermost ring. For example, a distance of 3 at
                // speed 2 gives 1.5 seconds.
                m_propagationDuration = m_parameters.propagationDistance / m_parameters.propagationSpeed;
            }
        }
    }

    public override bool done
    {
        // The last ring starts at `m_propagationDuration` and then needs one more `duration`. With
        // duration 1, distance 3 and speed 2, the effect is done at 2.5.
        get { return (m_time >= (m_parameters.duration + m_propagationDuration)); }
    }

    protected override bool Affects(Vector3 localIsoPosition)
    {
        // The z component is dropped, and `Abs` makes all four quadrants symmetric.
        Vector2 delta = (Vector2)localIsoPosition - m_origin;
        delta.x = Mathf.Abs(delta.x);
        delta.y = Mathf.Abs(delta.y);

        // The ring is how far the cell lies past the rectangle's edge, rounded up. With half-width
        // 1 and half-length 2, a delta of (0,0) gives max(-1,-2) = -1, while a delta of (3.5,0.5)
        // gives max(0,2) = ring 2.
        float halfWidthDistance = Mathf.Ceil(delta.y - m_halfWidth);
        float lengthDistance = Mathf.Ceil(delta.x - m_halfLength);
        float distance = Mathf.Max(halfWidthDistance, lengthDistance);
        // A negative ring means the cell lies more than a whole unit inside the rectangle.
        if (distance < 0f)
            return false;

        float propagationDistance = m_parameters.propagationDistance;
        if (distance > propagationDistance)
            return false;

        return true;
    }

    protected override float GetEffect(Vector3 localIsoPosition)
    {
        // Uses the same ring computation as `Affects`.
        if (m_propagationDuration > 0f)
        {
            Vector2 delta = (Vector2)localIsoPosition - m_origin;
            delta.x = Mathf.Abs(delta.x);
            delta.y = Mathf.Abs(delta.y);

            float halfWidthDistance = Mathf.Ceil(delta.y - m_halfWidth);
            float lengthDistance = Mathf.Ceil(delta.x - m_halfLength);
            float distance = Mathf.Max(halfWidthDistance, lengthDistance);
            float propagationDistance = m_parameters.propagationDistance;

            // A cell waits until the front reaches it. For example, ring 2 at speed 2 starts at t
            // = 1.
            float propagationTime = distance / m_parameters.propagationSpeed;
            if (m_time < propagationTime)
                return 0f;

            float animationTime = (m_time - propagationTime) / m_parameters.duration;
            // Clamped so that the curve holds its last value once a ring has finished.
            animationTime = Mathf.Min(animationTime, 1f);
            float curveEffect = m_parameters.curve.Evaluate(animationTime);

            // Ring 0 uses `attenuation(0)` and the outermost ring uses `attenuation(1)`. With the
            // default curve, that runs from 1 down to 0.
            float attenuationTime = distance / propagationDistance;
            float attenuationEffect = m_parameters.attenuation.Evaluate(attenuationTime);

            return attenuationEffect * curveEffect;
        }
        else
        {
            // With no spread, every affected cell plays the curve from time zero at full strength.
            float t = m_time / m_parameters.duration;
            return m_parameters.curve.Evaluate(t);
        }
    }

    [Serializable]
    public class Parameters : BoardCellEffect.Parameters
    {
        public float width;
        public float length;
        public AnimationCurve curve;
        public AnimationCurve attenuation;
        public float propagationDistance;
        public float propagationSpeed;

        public Parameters()
        {
            // The defaults are an ease-in-out from 0 to 1, a linear fade across the distance, and
            // a spread of one ring at one unit per second.
            curve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);
            attenuation = AnimationCurve.Linear(0f, 1f, 1f, 0f);
            propagationDistance = 1f;
            propagationSpeed = 1f;
        }

    }
}
