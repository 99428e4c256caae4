/*
 * Sends a wave along a single row of cells from the origin in one x direction, and each cell
 * starts its curve once time reaches its distance divided by propagation speed. The parameters
 * setter turns length and speed into the travel time that done adds to duration. Affects picks the
 * row cells, and GetEffect delays, plays the clamped curve, then attenuates by distance over
 * length.
 */
using System;
using UnityEngine;

public class BoardCellLineWaveEffect : BoardCellEffect
{
	public enum Direction
	{
		Positive,
		Negative
	}

	[Serializable]
	public class Parameters : BoardCellEffect.Parameters
	{
		public Direction direction;

		public float length;

		public AnimationCurve curve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);

		public AnimationCurve attenuation = AnimationCurve.Linear(0f, 1f, 1f, 0f);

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
			// A zero or negative speed leaves the duration at 0, so every cell then plays the curve
			// at once.
			m_propagationDuration = 0f;
			if (m_parameters.propagationSpeed > 0f)
			{
				m_propagationDuration = m_parameters.length / m_parameters.propagationSpeed;
			}
		}
	}

	public override bool done => m_time >= m_parameters.duration + m_propagationDuration;

	protected override bool Affects(Vector3 localIsoPosition)
	{
		Vector2 isoPositionOffset = (Vector2)localIsoPosition - m_origin;
		isoPositionOffset.y = Mathf.Floor(isoPositionOffset.y);
		if (isoPositionOffset.y != 0f)
		{
			return false;
		}
		if (m_parameters.direction == Direction.Positive)
		{
			if (isoPositionOffset.x < 0f)
			{
				return false;
			}
		}
		else if (isoPositionOffset.x > 0f)
		{
			return false;
		}
		isoPositionOffset.x = Mathf.Abs(isoPositionOffset.x);
		if (isoPositionOffset.x > m_parameters.length)
		{
			return false;
		}
		return true;
	}

	protected override float GetEffect(Vector3 localIsoPosition)
	{
		if (m_propagationDuration > 0f)
		{
			float distance = Mathf.Abs(localIsoPosition.x - m_origin.x);
			float propagationTime = distance / m_parameters.propagationSpeed;
			if (m_time < propagationTime)
			{
				return 0f;
			}
			float curveTime = (m_time - propagationTime) / m_parameters.duration;
			// Clamped at 1 so a reached cell holds its final curve value while the wave is still
			// travelling to farther cells.
			curveTime = Mathf.Min(curveTime, 1f);
			float curveSample = m_parameters.curve.Evaluate(curveTime);
			float attenuationOffset = distance / m_parameters.length;
			float attenuation = m_parameters.attenuation.Evaluate(attenuationOffset);
			return attenuation * curveSample;
		}
		// Without propagation, every cell shares the same sample and no attenuation is applied.
		float curveTime2 = m_time / m_parameters.duration;
		return m_parameters.curve.Evaluate(curveTime2);
	}
}
