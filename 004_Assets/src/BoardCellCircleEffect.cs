/*
 * Plays a cell effect as a wave spreading outward from a circle's edge. The parameters setter
 * derives how long the wave takes to cross the band, and done waits for that plus the curve's
 * duration. Affects keeps only cells between radius and radius plus propagationDistance. GetEffect
 * delays each cell's curve by its distance divided by speed, then scales it by distance-based
 * attenuation.
 */
using System;
using UnityEngine;

public class BoardCellCircleEffect : BoardCellEffect
{
	[Serializable]
	public class Parameters : BoardCellEffect.Parameters
	{
		public float radius;

		public AnimationCurve curve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);

		public AnimationCurve attenuation = AnimationCurve.Linear(0f, 1f, 1f, 0f);

		public float propagationDistance = 1f;

		public float propagationSpeed = 1f;
	}

	[SerializeField]
	protected Parameters m_parameters;

	protected float m_propagationDuration;

	public override BoardCellEffect.Parameters parameters
	{
		get
		{
			return m_parameters;
		}
		set
		{
			m_parameters = (Parameters)value;
			m_propagationDuration = 0f;
			if (m_parameters.propagationSpeed > 0f)
			{
				// A speed of zero or less leaves the duration at 0, so GetEffect
				// uses only the plain time curve.
				m_propagationDuration = m_parameters.propagationDistance / m_parameters.propagationSpeed;
			}
		}
	}

	public override bool done
	{
		get
		{
			// The farthest cell starts its curve at m_propagationDuration, so the effect runs that
			// long beyond duration to let it finish.
			return m_time >= m_parameters.duration + m_propagationDuration;
		}
	}

	protected override bool Affects(Vector3 localIsoPosition)
	{
		float distance = Vector2.Distance(localIsoPosition, m_origin);
		float distancePastRadius = distance - m_parameters.radius;
		// Cells inside the circle itself are never affected; only the ring outside it is.
		if (distancePastRadius < 0f)
		{
			return false;
		}
		float propagationDistance = m_parameters.propagationDistance;
		if (distancePastRadius > propagationDistance)
		{
			return false;
		}
		return true;
	}

	protected override float GetEffect(Vector3 localIsoPosition)
	{
		if (m_propagationDuration > 0f)
		{
			float distance = Vector2.Distance(localIsoPosition, m_origin);
			float distancePastRadius = distance - m_parameters.radius;
			float propagationDistance = m_parameters.propagationDistance;
			// Arrival time of the wave at this cell; with speed 1, a cell 1 unit past the radius
			// starts at time 1.
			float propagationTime = distancePastRadius / m_parameters.propagationSpeed;
			if (m_time < propagationTime)
			{
				return 0f;
			}
			// Continuing that example with duration 1, at time 1.5 the curve is sampled at 0.5;
			// the clamp holds it at the curve's end once finished.
			float curveTime = (m_time - propagationTime) / m_parameters.duration;
			curveTime = Mathf.Min(curveTime, 1f);
			float curveSample = m_parameters.curve.Evaluate(curveTime);
			// With propagationDistance 2, that cell's offset is 0.5, so the default linear
			// attenuation halves the curve value.
			float attenuationOffset = distancePastRadius / propagationDistance;
			float attenuation = m_parameters.attenuation.Evaluate(attenuationOffset);
			return attenuation * curveSample;
		}
		return m_parameters.curve.Evaluate(m_time / m_parameters.duration);
	}
}
