/*
 * Shakes the main camera once after a delay, and places objects along a curve defined by a
 * parent's children. SplinePath rebuilds a Spline from its active children, repeating the first
 * and last as extra end points. SplineFollower passes its ratio through SplinePath.Place to
 * Spline.Place. Spline.Place sets the position from the curve and blends rotation and scale
 * between the two neighbouring children.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
public class ShakeCamera : MonoBehaviour
{
    [SerializeField]
    private float m_activationDelay;
    [SerializeField]
    private float m_duration = 0.3f;
    [SerializeField]
    private float m_zoomAmplitude = 1.1f;
    [SerializeField]
    private bool m_fade = true;
    public void Start()
    {
        StartCoroutine(Shake());
    }

    private IEnumerator Shake()
    {
        // Waits for the delay, then runs the shake as a coroutine on this component.
        yield return new WaitForSeconds(m_activationDelay);
        var shake = new InstructionShakeCamera
        {
            Duration = m_duration,
            Fade = m_fade,
            ZoomAmplitude = m_zoomAmplitude
        };
        StartCoroutine(shake.ShakeCamera(Camera.main));
    }
}
class Spline : LTSpline
{
    private readonly List<Transform> m_transforms;

    public Spline(List<Transform> pts) : base(pts.Select(t => t.position).ToArray())
    {
        m_transforms = pts;
    }

    public void Place(Transform transform, float t)
    {
        // Picks the section holding t, clamped so t = 1 stays in the last section; with 4 sections
        // and t = 0.6, i = 2 and f = 0.4.
        int i = Mathf.Min(Mathf.FloorToInt(t * numSections), numSections - 1);
        float f = t * numSections - i;

        transform.position = point(t);

        // Offset by one because the list starts with a repeated first point.
        var a = m_transforms[i + 1];
        var b = m_transforms[i + 2];

        transform.rotation = Quaternion.Lerp(a.rotation, b.rotation, f);
        transform.localScale = Vector3.Lerp(a.localScale, b.localScale, f);
    }
}
[ExecuteInEditMode]
class SplineFollower : MonoBehaviour
{
    [SerializeField, Range(0, 1)]
    private float m_ratio;

    [SerializeField]
    private SplinePath m_spline;

    public void SetTime(float t)
    {
        m_ratio = t;
        // Stores the unclamped value but places with a clamped one.
        m_spline.Place(transform, Mathf.Clamp01(t));
    }
}
[ExecuteInEditMode]
class SplinePath : MonoBehaviour
{
    private Spline m_spline;

    void OnEnable()
    {
        ConstructSpline();
    }

    void OnTransformChildrenChanged()
    {
        ConstructSpline();
    }

    [ContextMenu("Refresh")]
    private void ConstructSpline()
    {
        var points = new List<Transform>(transform.childCount);

        for (int i = 0; i < transform.childCount; i++)
        {
            var t = transform.GetChild(i);
            if (!t.gameObject.activeSelf) { continue; }

            points.Add(t);

            // Repeats the first active child, and any active child with no active children after
            // it.
            if (points.Count == 1 || Enumerable.Range(i + 1, transform.childCount - i - 1).All(j => !transform.GetChild(j).gameObject.activeSelf))
            {
                points.Add(t);
            }
        }

        m_spline = new Spline(points);
    }

    public void Place(Transform transform, float ratio)
    {
        // m_spline stays null until ConstructSpline has run.
        if (m_spline != null)
        {
            m_spline.Place(transform, ratio);
        }
    }
}
