/*
 * Sends a wave outward along both arms of a one-cell-thick plus centred on the origin; each cell
 * starts its curve after a delay set by its distance along its arm. The parameters setter halves
 * width and length and derives the travel time from the longer half. Affects keeps cells on the
 * two axes within those halves. GetEffect delays, plays the curve and attenuates relative to the
 * arm the cell lies on.
 */
using System;
using UnityEngine;

public class BoardCellCrossWaveEffect : BoardCellEffect
{
	[Serializable]
	public class Parameters : BoardCellEffect.Parameters
	{
		public float width;

		public float length;

		public AnimationCurve curve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);

		public AnimationCurve attenuation = AnimationCurve.Linear(0f, 1f, 1f, 0f);

		public float propagationSpeed = 1f;
	}

	[SerializeField]
	protected Parameters m_parameters;

	protected float m_halfWidth;

	protected float m_halfLength;

	protected float m_propagationDistance;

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
			m_halfWidth = 0.5f * m_parameters.width;
			m_halfLength = 0.5f * m_parameters.length;
			m_propagationDuration = 0f;
			if (m_parameters.propagationSpeed > 0f)
			{
				// The longer half sets the travel time, so done waits until both arm tips have
				// played the full curve.
				m_propagationDistance = Mathf.Max(m_halfWidth, m_halfLength);
				m_propagationDuration = m_propagationDistance / m_parameters.propagationSpeed;
			}
		}
	}

	public override bool done => m_time >= m_parameters.duration + m_propagationDuration;

	protected override bool Affects(Vector3 localIsoPosition)
	{
		Vector2 isoPositionOffset = (Vector2)localIsoPosition - m_origin;
		isoPositionOffset.x = Mathf.Floor(Mathf.Abs(isoPositionOffset.x));
		if (isoPositionOffset.x > m_halfLength)
		{
			return false;
		}
		isoPositionOffset.y = Mathf.Floor(Mathf.Abs(isoPositionOffset.y));
		if (isoPositionOffset.y > m_halfWidth)
		{
			return false;
		}
		// Any cell off both axes is rejected, so each arm is exactly one cell wide.
		if (isoPositionOffset.x > 0f && isoPositionOffset.y > 0f)
		{
			return false;
		}
		return true;
	}

	protected override float GetEffect(Vector3 localIsoPosition)
	{
		if (m_propagationDuration > 0f)
		{
			Vector2 isoPositionOffset = (Vector2)localIsoPosition - m_origin;
			isoPositionOffset.x = Mathf.Floor(Mathf.Abs(isoPositionOffset.x));
			isoPositionOffset.y = Mathf.Floor(Mathf.Abs(isoPositionOffset.y));
			float distance;
			float propagationDistance;
			// The larger offset picks the arm. Example with width 4 and length 8: cell (3,0) uses
			// distance 3 against halfLength 4, giving attenuation offset 0.75, while (0,2) reaches
			// 1 at the shorter arm's tip.
			if (isoPositionOffset.x > isoPositionOffset.y)
			{
				distance = isoPositionOffset.x;
				propagationDistance = m_halfLength;
			}
			else
			{
				distance = isoPositionOffset.y;
				propagationDistance = m_halfWidth;
			}
			float propagationTime = distance / m_parameters.propagationSpeed;
			if (m_time < propagationTime)
			{
				return 0f;
			}
			float curveTime = (m_time - propagationTime) / m_parameters.duration;
			curveTime = Mathf.Min(curveTime, 1f);
			float curveSample = m_parameters.curve.Evaluate(curveTime);
			float attenuationOffset = distance / propagationDistance;
			float attenuation = m_parameters.attenuation.Evaluate(attenuationOffset);
			return attenuation * curveSample;
		}
		float curveTime2 = m_time / m_parameters.duration;
		return m_parameters.curve.Evaluate(curveTime2);
	}
}
