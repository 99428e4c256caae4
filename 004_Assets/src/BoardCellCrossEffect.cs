/*
 * Lights a plus-shaped area of cells around the origin, and every affected cell shares one curve
 * value for the current time. The parameters setter widens both half extents by expand, and
 * Affects tests floored absolute offsets against them. When expand is positive, GetEffect scales
 * the shared sample by an attenuation curve.
 */
using System;
using UnityEngine;

public class BoardCellCrossEffect : BoardCellEffect
{
	[Serializable]
	public class Parameters : BoardCellEffect.Parameters
	{
		public float width;

		public float length;

		public float expand;

		public AnimationCurve curve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);

		public AnimationCurve attenuation = AnimationCurve.Linear(0f, 1f, 1f, 0f);
	}

	[SerializeField]
	protected Parameters m_parameters;

	protected float m_halfWidth;

	protected float m_halfLength;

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
			float expand = m_parameters.expand;
			m_halfWidth = 0.5f * m_parameters.width + expand;
			m_halfLength = 0.5f * m_parameters.length + expand;
		}
	}

	public override float time
	{
		set
		{
			base.time = value;
			// Sampled once per time change from m_time after the base setter runs; it doesn't
			// depend on cell position, so all cells reuse it.
			m_curveSample = m_parameters.curve.Evaluate(m_time / m_parameters.duration);
		}
	}

	protected override bool Affects(Vector3 localIsoPosition)
	{
		Vector2 isoPositionOffset = (Vector2)localIsoPosition - m_origin;
		float expand = m_parameters.expand;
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
		// Cells beyond expand on both axes lie in the corners between the arms. Example with
		// expand 1, halfWidth 2, halfLength 3: offset (3,1) is kept and (2,2) is rejected.
		if (isoPositionOffset.x > expand && isoPositionOffset.y > expand)
		{
			return false;
		}
		return true;
	}

	protected override float GetEffect(Vector3 localIsoPosition)
	{
		float expand = m_parameters.expand;
		if (expand > 0f)
		{
			Vector2 isoPositionOffset = (Vector2)localIsoPosition - m_origin;
			isoPositionOffset.x = Mathf.Floor(Mathf.Abs(isoPositionOffset.x));
			isoPositionOffset.y = Mathf.Floor(Mathf.Abs(isoPositionOffset.y));
			float distance = Mathf.Min(isoPositionOffset.x - m_halfLength, isoPositionOffset.y - m_halfWidth);
			float attenuationOffset = distance / expand;
			float attenuation = m_parameters.attenuation.Evaluate(attenuationOffset);
			return attenuation * m_curveSample;
		}
		return m_curveSample;
	}
}
