/*
 * Lights a ring of cells whose straight-line distance from the origin lies between the inner and
 * outer radius, inclusive. One curve sample is cached on each time change, and every cell scales
 * it by an attenuation curve sampled across the ring's width.
 */
using System;
using UnityEngine;

public class BoardCellDiscEffect : BoardCellEffect
{
	[Serializable]
	public class Parameters : BoardCellEffect.Parameters
	{
		public float innerRadius;

		public float outerRadius;

		public AnimationCurve curve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);

		public AnimationCurve attenuation = AnimationCurve.Linear(0f, 1f, 1f, 0f);
	}

	[SerializeField]
	protected Parameters m_parameters;

	protected float m_curveSample;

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
		float distance = Vector2.Distance((Vector2)localIsoPosition, m_origin);
		if (distance < m_parameters.innerRadius || distance > m_parameters.outerRadius)
		{
			return false;
		}
		return true;
	}

	protected override float GetEffect(Vector3 localIsoPosition)
	{
		float innerRadius = m_parameters.innerRadius;
		float outerRadius = m_parameters.outerRadius;
		float distance = Vector2.Distance((Vector2)localIsoPosition, m_origin);
		// Maps innerRadius to 0 and outerRadius to 1; with radii 1 and 3, a cell at distance 2
		// samples attenuation at 0.5.
		float attenuationOffset = (distance - innerRadius) / (outerRadius - innerRadius);
		float attenuation = m_parameters.attenuation.Evaluate(attenuationOffset);
		return attenuation * m_curveSample;
	}
}
