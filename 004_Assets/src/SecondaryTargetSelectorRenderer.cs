/*
 * Draws an animated dotted curve from an origin transform to a target, both in edit mode and in
 * play mode. SetupCurve builds a cubic Bézier curve whose control points are laid out in viewport
 * space and then projected back into the world. It also precomputes an arc-length table. Update
 * rebuilds the curve only after Setup has moved an endpoint. Each frame it places pooled copies of
 * a cube model at even world-space spacing along the curve, with the pattern scrolling over time,
 * and an arrow model sits at the curve's end. Pooled objects are hidden from the hierarchy and
 * never saved, and their shader "_Progress" value is the curve parameter at their position.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class SecondaryTargetSelectorRenderer : MonoBehaviour {

	/// <summary>
	/// "Busy" is simply the GameObject's active flag, so deactivating an instance returns it to the
	/// pool.
	/// </summary>
	protected class Pooled {

		public bool busy {
			get { return meshRenderer.gameObject.activeSelf; }
			set { meshRenderer.gameObject.SetActive(value); }
		}

		public MeshRenderer meshRenderer;
		public MaterialPropertyBlock materialPropertyBlock;

		public void Destroy() {
			if(null != meshRenderer) {
				GameObject.Destroy(meshRenderer.gameObject);
			}
			materialPropertyBlock = null;
		}

	}

	/// <summary>
	/// Tangent x is a fraction of the origin-to-target screen distance along that direction, y is a
	/// fraction perpendicular to it, and z scales the depth offset along the camera's forward.
	/// </summary>
	[System.Serializable]
	protected class CurveSettings {

		public Vector3 startTangent { get { return m_startTangent; } }
		public Vector3 endTangent { get { return m_endTangent; } }
		public float originAngle { get { return m_originAngle; } }
		public float targetAngle { get { return m_targetAngle; } }
		public float depth { get { return m_depth; } }

		[SerializeField, Range(-180f, 180f)]
		protected float m_originAngle;

		[SerializeField, Range(-180f, 180f)]
		protected float m_targetAngle;

		[SerializeField]
		protected float m_depth;

		[SerializeField]
		protected Vector3 m_startTangent = new Vector3(0.25f, 1f, 0.25f);

		[SerializeField]
		protected Vector3 m_endTangent = new Vector3(0.75f, 1f, 0.75f);

		/// <summary>
		/// The roll angle is interpolated linearly by t, e.g. origin -30, target 30 and t = 0.5
		/// give 0. The right vector is rotated about world X by that angle and used as the up hint
		/// for facing along the tangent.
		/// </summary>
		public Quaternion GetRotation(float t, Vector3 tangent, Vector3 forward) {
			float angle = m_originAngle + t * (m_targetAngle - m_originAngle);
			Vector3 right = Vector3.Cross(tangent, forward);
			Vector3 lookUp = Quaternion.Euler(angle, 0f, 0f) * right;
			return Quaternion.LookRotation(tangent, lookUp);
		}
	}

	protected class BezierCurve {

		public Vector3 origin { get { return m_origin; } }
		public Vector3 target { get { return m_target; } }
		public Vector3 startTangent { get { return m_startTangent; } }
		public Vector3 endTangent { get { return m_endTangent; } }
		public float length { get { return m_length; } }

		protected Vector3 m_origin;

		protected Vector3 m_target;

		protected Vector3 m_startTangent;

		protected Vector3 m_endTangent;

		protected float m_length;

		protected Vector3 m_t1;

		protected Vector3 m_t2;

		protected Vector3 m_t3;

		protected Vector2[] m_lut;

		public BezierCurve(Vector3 o, Vector3 t, Vector3 st, Vector3 et) {
			Setup(o, t, st, et);
		}

		public void Setup(Vector3 o, Vector3 t, Vector3 st, Vector3 et) {
			m_origin = o;
			m_target = t;
			m_startTangent = st;
			m_endTangent = et;
			// Coefficients of the derivative B'(t) = t1·t² + t2·t + t3, cached so GetTangent is a
			// single polynomial. Length is reset, so ComputeLength must run before Advance.
			m_t1 = -3f*m_origin + 9f*m_startTangent - 9f*m_endTangent + 3f*m_target;
			m_t2 = 6f*m_origin - 12f*m_startTangent + 6f*m_endTangent;
			m_t3 = -3f*m_origin + 3f*m_startTangent;
			m_length = 0f;
		}

		/// <summary>
		/// Samples precision+1 points. Entry i holds the cumulative length up to sample i in x and
		/// the length of segment i in y, e.g. precision 10 gives steps of 0.1 in t.
		/// </summary>
		public void ComputeLength(int precision = 100) {
			m_lut = new Vector2[precision + 1];
			float d,prev;
			float length = 0f;
			float step = 1f / precision;
			m_lut[0] = Vector2.zero;
			Vector3 last = m_origin;
			for(int i = 1; i <= precision; i++) {
				d = i * step;
				Vector3 point = GetPoint(d);
				prev = (point - last).magnitude;
				length += prev;
				m_lut[i].Set(length, prev);
				last = point;
			}
			m_length = length;
		}

		public Vector3 GetPoint(float t) {
			float t_ = 1f - t;
			return m_origin * t_ * t_ * t_
				+ m_startTangent * 3f * t_ * t_ * t
				+ m_endTangent * 3f * t_ * t * t
				+ m_target * t * t * t;
		}

		public Vector3 GetTangent(float t) {
			return (m_t1 * t * t + m_t2 * t + m_t3).normalized;
		}

		/// <summary>
		/// Returns the parameter reached after travelling distance d from t, interpolating linearly
		/// inside table segments, or 1 once d runs past the end. For example, with ten segments of
		/// length 0.1 each, t = 0 and d = 0.25 stop at i = 3 (remainder 0.3), giving 0.3 - (0.05 /
		/// 0.1)·0.1 = 0.25.
		/// </summary>
		public float Advance(float t, float d) {
			if(0f == d) {
				return t;
			}
			float step = 1f / (m_lut.Length - 1);
			int i = (int)(t / step);
			float d_ = i * step;
			float l;
			if(t == d_) {
				l = m_lut[i].x;
			} else {
				// When t falls between samples, the travelled length is estimated from the
				// fraction of the next segment already covered.
				l = m_lut[i].x + (m_lut[i + 1].y * (t - d_)) / step;
			}
			float remainder = 0f;
			while(++i < m_lut.Length) {
				remainder = m_lut[i].x - l;
				if(d < remainder) {
					d_ = i * step;
					float distance = remainder - d;
					float ratio = distance / m_lut[i].y;
					d_ -= ratio * step;
					return d_;
				}else if(d == remainder) {
					d_ = i * step;
					return d_;
				}
			}
			return 1f;
		}
	}

	/// <summary>
	/// Runtime instances stay invisible in the hierarchy and inspector and are never written into
	/// the scene or a build.
	/// </summary>
	protected const HideFlags InstancedHideFlags = HideFlags.HideInHierarchy | HideFlags.HideInInspector | HideFlags.DontSaveInEditor | HideFlags.NotEditable | HideFlags.DontSaveInBuild;

	[SerializeField, Range(0.1f, 1f)]
	protected float m_spacing = 0.6f;

	[SerializeField, Range(1f, 100f)]
	protected int m_computingPrecision = 10;

	[SerializeField]
	protected Transform m_origin;

	[SerializeField]
	protected Transform m_target;

	[SerializeField]
	protected float m_speed = 1f;

	[SerializeField]
	protected float m_zPosition = -40f;

	[SerializeField, Header("Settings")]
	protected CurveSettings m_leftSettings;

	[SerializeField]
	protected CurveSettings m_rightSettings;

	[SerializeField]
	protected GameObject m_cubeModel;

	[SerializeField]
	protected GameObject m_arrowModel;

	[SerializeField]
	protected float m_arrowLength = .5f;

	[SerializeField, Header("Debug")]
	protected Color m_color = Color.red;

	protected List<Pooled> m_pool = new List<Pooled>();

    protected BezierCurve m_curve;

	protected CurveSettings m_settings;

	protected GameObject m_arrow;

	protected float m_start;

	/// <summary>
	/// Nulling the curve is what makes the next Update rebuild it; repeated calls with unchanged
	/// positions keep the cached curve.
	/// </summary>
	public void Setup(Vector3 start, Vector3 end) {
		if(m_origin.position != start || m_target.position != end) {
			m_origin.position = start;
			m_target.position = end;
			m_curve = null;
		}
	}

	protected void Update() {
		int progressID = Shader.PropertyToID("_Progress");
		if(null == m_arrow) {
			m_arrow = GameObject.Instantiate(m_arrowModel, transform, false) as GameObject;
			m_arrow.hideFlags = InstancedHideFlags;
			var mr = m_arrow.GetComponent<MeshRenderer>();
			var mpb = new MaterialPropertyBlock();
			mr.GetPropertyBlock(mpb);
			mpb.SetFloat(progressID, 1f);
			mr.SetPropertyBlock(mpb);
		}
		bool forceSetup = false;
		// A camera tagged MainCamera is required both here and in SetupCurve.
		Vector3 forward = Camera.main.transform.forward;
		if(null == m_curve || forceSetup) {
			SetupCurve();
			Vector3 tangent = m_curve.GetTangent(1f);
			Quaternion rotation = m_settings.GetRotation(1f, tangent, forward);
			m_arrow.transform.position = m_curve.target;
			m_arrow.transform.rotation = rotation;
		} else {
			// Deactivating everything returns all instances to the pool, so the loop below reuses
			// them in order.
			for(int i = 0, n = m_pool.Count; i < n; i++) {
				m_pool[i].meshRenderer.gameObject.SetActive(false);
			}
		}
		// The offset wraps into [0, spacing), e.g. spacing 0.6 and an offset of 0.7 give 0.1, so
		// the dots drift toward the target and the pattern repeats every spacing.
		m_start += Time.deltaTime * m_speed;
		while(m_start >= m_spacing) {
			m_start -= m_spacing;
		}
		// The first dot sits m_start world units from the origin, and each following one sits
		// m_spacing units further, until the parameter reaches 1.
		float from = m_curve.Advance(0f, m_start);
		while(from < 1f) {
			Vector3 point = m_curve.GetPoint(from);
			Vector3 tangent = m_curve.GetTangent(from);
			Quaternion rotation = m_settings.GetRotation(from, tangent, forward);
			Pooled pooled = GetPooledObject();
			MeshRenderer renderer = pooled.meshRenderer;
			MaterialPropertyBlock mpb = pooled.materialPropertyBlock;
			float progress = from;
			renderer.GetPropertyBlock(mpb);
			mpb.SetFloat(progressID, progress);
			renderer.SetPropertyBlock(mpb);
			Transform trans = renderer.transform;
			trans.position = point;
			trans.rotation = rotation;
			from = m_curve.Advance(from, m_spacing);
		}
	}

	/// <summary>
	/// Renderers are toggled rather than destroyed, so the pool survives disable/enable cycles.
	/// </summary>
	protected void OnEnable() {
		for(int i = 0, n = m_pool.Count; i < n; i++) {
			m_pool[i].meshRenderer.enabled = true;
		}
		if(null != m_arrow) {
			m_arrow.SetActive(true);
		}
	}

	protected void OnDisable() {
		for(int i = 0, n = m_pool.Count; i < n; i++) {
			m_pool[i].meshRenderer.enabled = false;
		}
		if(null != m_arrow) {
			m_arrow.SetActive(false);
		}
	}

	protected void OnDestroy() {
		for(int i = 0, n = m_pool.Count; i < n; i++) {
			m_pool[i].Destroy();
		}
	}

	/// <summary>
	/// Returns the first inactive instance, otherwise creates an active, hidden one. The pool only
	/// ever grows.
	/// </summary>
	protected Pooled GetPooledObject() {
		for(int i = 0, n = m_pool.Count; i < n; i++) {
			Pooled pooled = m_pool[i];
			if(!pooled.busy) {
				pooled.busy = true;
				return pooled;
			}
		}
		GameObject instance = GameObject.Instantiate(m_cubeModel, transform, false);
		instance.SetActive(true);
		instance.hideFlags = InstancedHideFlags;
		MeshRenderer renderer = instance.GetComponent<MeshRenderer>();
		MaterialPropertyBlock mpb = new MaterialPropertyBlock();
		Pooled addonPooled = new Pooled();
		addonPooled.meshRenderer = renderer;
		addonPooled.materialPropertyBlock = mpb;
		m_pool.Add(addonPooled);
		return addonPooled;
	}

	protected void SetupCurve() {
		Camera camera = Camera.main;
		Vector3 o = m_origin.position;
		Vector3 t = m_target.position;
		o.z = m_zPosition;
		t.z = m_zPosition;
		Vector2 o2d = camera.WorldToViewportPoint(o);
		Vector2 t2d = camera.WorldToViewportPoint(t);
		Vector2 direction = t2d - o2d;
		float originalDistance = direction.magnitude;
		direction.Normalize();
		Vector2 aspectScale = new Vector2(1f/camera.aspect, camera.aspect);
		float cosX = Vector2.Dot(direction, Vector2.up);
		// Perpendicular to the screen direction, scaled by sin² of its angle to screen up:
		// direction (1,0) gives (0,-1), while a vertical direction gives zero, so y tangents have
		// no effect on vertical curves.
		Vector2 aa = new Vector2(direction.y, -direction.x);
		aa *= 1f - cosX * cosX;
		// Origins on the left half of the viewport use the left settings, and origins on the right
		// half use the right settings.
		m_settings = o2d.x < (1f/2f) ? m_leftSettings : m_rightSettings;
		Vector2 startTangent = m_settings.startTangent;
		Vector2 endTangent = m_settings.endTangent;
		startTangent.Scale(aspectScale);
		endTangent.Scale(aspectScale);
		startTangent.Normalize();
		endTangent.Normalize();
		Vector3 st = o2d + originalDistance * (direction * m_settings.startTangent.x + aa * m_settings.startTangent.y);
		Vector3 et = o2d + originalDistance * (direction * m_settings.endTangent.x + aa * m_settings.endTangent.y);
		Vector3 st_ = Camera.main.ViewportToWorldPoint(st);
		Vector3 et_ = Camera.main.ViewportToWorldPoint(et);
		Vector3 forward = camera.transform.forward;
		Vector3 offset = forward * m_settings.depth;
		// Only the part of each control point perpendicular to the camera's forward is kept,
		// placing it on the plane through the origin, and then it is pushed back by its share of
		// the depth offset.
		st_ = o + Vector3.ProjectOnPlane(st_ - o, forward) + offset * m_settings.startTangent.z;
		et_ = o + Vector3.ProjectOnPlane(et_ - o, forward) + offset * m_settings.endTangent.z;
		t = o + Vector3.ProjectOnPlane(t - o, forward) + offset;
		// The curve's end is pulled back m_arrowLength units toward the end control point; the
		// arrow is placed at this shortened end.
		Vector3 tangent = (t - et_).normalized * m_arrowLength;
		t -= tangent;
		if(null == m_curve) {
			m_curve = new BezierCurve(o, t, st_, et_);
		} else {
			m_curve.Setup(o, t, st_, et_);	
		}
		m_curve.ComputeLength(m_computingPrecision);
	}
}
