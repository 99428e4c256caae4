/*
 * Lights a single column of cells running from the origin in one y direction, with a wave that
 * reaches each cell after a delay proportional to its distance. The parameters setter derives the
 * wave's travel time from length and speed. Affects picks the cells, and GetEffect turns the
 * shared time into a per-cell value: it delays, plays the curve, then scales by distance
 * attenuation.
 */
using System;
using UnityEngine;

public class BoardCellColumnWaveEffect : BoardCellEffect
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
			// With a zero or negative speed the duration is 0, so the effect then plays for
			// duration alone and GetEffect takes the non-wave branch.
			m_propagationDuration = 0f;
			if (m_parameters.propagationSpeed > 0f)
			{
				m_propagationDuration = m_parameters.length / m_parameters.propagationSpeed;
			}
		}
	}

	/// <summary>
	/// Ends once the wave has reached the far end (distance equal to length) and that cell has
	/// played its whole curve.
	/// </summary>
	public override bool done => m_time >= m_parameters.duration + m_propagationDuration;

	protected override bool Affects(Vector3 localIsoPosition)
	{
		Vector2 isoPositionOffset = (Vector2)localIsoPosition - m_origin;
		isoPositionOffset.x = Mathf.Floor(isoPositionOffset.x);
		// Floor keeps only cells whose x offset lies in [0, 1), which is the origin's own column.
		if (isoPositionOffset.x != 0f)
		{
			return false;
		}
		if (m_parameters.direction == Direction.Positive)
		{
			if (isoPositionOffset.y < 0f)
			{
				return false;
			}
		}
		else if (isoPositionOffset.y > 0f)
		{
			return false;
		}
		isoPositionOffset.y = Mathf.Abs(isoPositionOffset.y);
		if (isoPositionOffset.y > m_parameters.length)
		{
			return false;
		}
		return true;
	}

	protected override float GetEffect(Vector3 localIsoPosition)
	{
		if (m_propagationDuration > 0f)
		{
			float distance = Mathf.Abs(localIsoPosition.y - m_origin.y);
			float propagationTime = distance / m_parameters.propagationSpeed;
			if (m_time < propagationTime)
			{
				return 0f;
			}
			// Example: length 4, speed 2, duration 1; a cell 2 away starts at t = 1, so at t = 1.5
			// curveTime is 0.5, and the default linear attenuation at 2/4 gives half strength.
			float curveTime = (m_time - propagationTime) / m_parameters.duration;
			curveTime = Mathf.Min(curveTime, 1f);
			float curveSample = m_parameters.curve.Evaluate(curveTime);
			float attenuationOffset = distance / m_parameters.length;
			float attenuation = m_parameters.attenuation.Evaluate(attenuationOffset);
			return attenuation * curveSample;
		}
		float curveTime2 = m_time / m_parameters.duration;
		return m_parameters.curve.Evaluate(curveTime2);
	}
}
