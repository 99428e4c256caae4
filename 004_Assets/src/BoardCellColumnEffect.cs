/*
 * Applies a cell effect along a one-cell-wide column running up or down from the origin. Affects
 * keeps cells whose floored x offset is zero, which lie on the chosen side within length. The time
 * setter caches one curve sample for all cells, and GetEffect fades it by vertical distance
 * through the attenuation curve.
 */
using System;
using UnityEngine;

public class BoardCellColumnEffect : BoardCellEffect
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
		Vector2 offset = (Vector2)localIsoPosition - m_origin;
		// Flooring keeps x offsets from 0 up to, but not including, 1, so only the column starting
		// at the origin's x passes.
		offset.x = Mathf.Floor(offset.x);
		if (offset.x != 0f)
		{
			return false;
		}
		// A y offset of exactly 0 passes for either direction, so the origin row is always
		// included.
		if (m_parameters.direction == Direction.Positive)
		{
			if (offset.y < 0f)
			{
				return false;
			}
		}
		else if (offset.y > 0f)
		{
			return false;
		}
		offset.y = Mathf.Abs(offset.y);
		if (offset.y > m_parameters.length)
		{
			return false;
		}
		return true;
	}

	protected override float GetEffect(Vector3 localIsoPosition)
	{
		float distance = Mathf.Abs(localIsoPosition.y - m_origin.y);
		// For example, length 4 and a cell 2 rows away give t 0.5 on the attenuation curve.
		float t = distance / m_parameters.length;
		return m_parameters.attenuation.Evaluate(t) * m_curveSample;
	}
}
