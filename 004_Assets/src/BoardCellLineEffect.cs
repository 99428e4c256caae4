/*
 * Lights a row of cells from the origin along x in one direction, all driven by one curve sample
 * cached per time change. Affects limits cells to the origin's row and to the chosen side within
 * length. GetEffect scales the shared sample by attenuation over the cell's distance as a fraction
 * of length.
 */
using System;
using UnityEngine;

public class BoardCellLineEffect : BoardCellEffect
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
	}

	[SerializeField]
	protected Parameters m_parameters;

	protected float m_curveSample;

	protected float[] m_attenuationSamples;

	public override BoardCellEffect.Parameters parameters
	{
		get
		{
			return m_parameters;
		}
		set
		{
			m_parameters = (Parameters)value;
		}
	}

	public override float time
	{
		set
		{
			base.time = value;
			m_curveSample = m_parameters.curve.Evaluate(m_time / m_parameters.duration);
		}
	}

	protected override bool Affects(Vector3 localIsoPosition)
	{
		Vector2 isoPositionOffset = (Vector2)localIsoPosition - m_origin;
		// Floor keeps only cells whose y offset lies in [0, 1); an x offset of exactly 0 passes
		// for either direction.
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
		float distance = Mathf.Abs(localIsoPosition.x - m_origin.x);
		// With length 4, a cell 1 away samples attenuation at 0.25.
		float attenuationOffset = distance / m_parameters.length;
		float attenuation = m_parameters.attenuation.Evaluate(attenuationOffset);
		return attenuation * m_curveSample;
	}
}
