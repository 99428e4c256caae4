/*
 * Drives a cell effect over a rectangular band around an origin, treating cells as concentric
 * rectangular rings. The parameters setter caches half extents and the time setter caches one
 * curve sample, so per-cell calls only do distance arithmetic. Affects picks the rings from 0 up
 * to expand, and GetEffect scales the cached sample by an attenuation keyed on ring index.
 */
using System;
using UnityEngine;

public class BoardCellAreaEffect : BoardCellEffect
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
			// Half extents are cached here, so parameters must be assigned before Affects or
			// GetEffect run.
			m_parameters = (Parameters)value;
			m_halfWidth = 0.5f * m_parameters.width;
			m_halfLength = 0.5f * m_parameters.length;
		}
	}

	public override float time
	{
		set
		{
			base.time = value;
			// Evaluated once per time change and shared by every cell in GetEffect.
			m_curveSample = m_parameters.curve.Evaluate(m_time / m_parameters.duration);
		}
	}

	protected override bool Affects(Vector3 localIsoPosition)
	{
		Vector2 offset = (Vector2)localIsoPosition - m_origin;
		offset.x = Mathf.Abs(offset.x);
		offset.y = Mathf.Abs(offset.y);
		// Ring index per axis; for example halfWidth 1, halfLength 2 and offset (3.5, 0.2) give
		// widthRing 0 and lengthRing 2, so ring 2.
		float widthRing = Mathf.Ceil(offset.y - m_halfWidth);
		float lengthRing = Mathf.Ceil(offset.x - m_halfLength);
		float ring = Mathf.Max(widthRing, lengthRing);
		// Cells at least one full unit inside the rectangle get a negative ring and are skipped;
		// ring 0 is the rectangle's own edge band.
		if (ring < 0f)
		{
			return false;
		}
		float expand = m_parameters.expand;
		if (ring > expand)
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
			Vector2 offset = (Vector2)localIsoPosition - m_origin;
			offset.x = Mathf.Abs(offset.x);
			offset.y = Mathf.Abs(offset.y);
			float widthRing = Mathf.Ceil(offset.y - m_halfWidth);
			float lengthRing = Mathf.Ceil(offset.x - m_halfLength);
			float ring = Mathf.Max(widthRing, lengthRing);
			// With expand 4, ring 2 gives t 0.5, and the default linear attenuation returns 0.5.
			float t = ring / expand;
			return m_parameters.attenuation.Evaluate(t) * m_curveSample;
		}
		return m_curveSample;
	}
}
