/*
 * Spins and scales the object's transform for a set time; the rotation step and the scale offset
 * each come from a curve over the run's progress. Starting a new run stops any running one first.
 */
using Assets.Code.Core;
using Assets.Code.Core.Extensions;
using System.Collections;
using UnityEngine;

public class RotateCounter : MonoBehaviour
{
    [SerializeField, Header("Rotation")]
    protected AnimationCurve m_rotationOverTime; 

    [SerializeField]
    protected float m_animationDuration = 1.0f;
    [SerializeField]
    protected float m_rotationSpeed = 1.0f;
    [SerializeField, Header("Scale")]
    protected AnimationCurve m_scaleOverTime; 
    [SerializeField]
    protected float m_scaleFactor = 1.0f;

    /// <summary>
    /// Elapsed seconds of the current run, reset at each start.
    /// </summary>
    protected float m_evolution = 0f;
    protected Vector3 m_initialScale;

    void Start()
    {
        m_initialScale = this.transform.localScale;
    }

    public void LaunchAnimationCoroutine(float multiplier)
    {
        this.StopAllCoroutines();
        StartCoroutine(AnimateBoosterCount(multiplier));
    }

    IEnumerator AnimateBoosterCount(float multiplier)
    {
        m_evolution = 0f;

        // The multiplier stretches the run and the scale offset: a duration of 1 with multiplier 2
        // lasts 2 seconds with twice the offset.
        float duration = m_animationDuration * multiplier;

        while (m_evolution <= duration)
        {
            m_evolution += Time.deltaTime;
            // Time is added before the ratio is taken, so the final frame can evaluate both curves
            // at a ratio slightly above 1.
            float ratio = m_evolution / duration;
            this.transform.Rotate(Vector3.forward, m_rotationOverTime.Evaluate(ratio) * m_rotationSpeed);
            this.transform.localScale = m_initialScale + (m_scaleOverTime.Evaluate(ratio) * m_scaleFactor * multiplier * Vector3.one);
            yield return null;
        }
    }
}
