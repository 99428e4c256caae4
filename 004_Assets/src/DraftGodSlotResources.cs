/*
 * Inspector tuning for a scrolling god slot: animation curves, spacing between gods, minimum
 * turns, duration, blur speed cap and an optional forced curve index.
 */
using UnityEngine;

public class DraftGodSlotResources : ScriptableObject
{
    [SerializeField]
    public AnimationCurve[] m_scrollingAnimationCurves;
    [SerializeField]
    public float m_spaceBetweenGod = 80f;
    [SerializeField]
    public int m_minScrollingTurn = 3;
    [SerializeField]
    public int m_scrollingDuration = 2;
    [SerializeField]
    public float m_maxScrollingBlurSpeed = 100f;
    [SerializeField]
    public int m_forceScrollingCurveIndex = -1;

    /// <summary>
    /// A negative m_forceScrollingCurveIndex picks uniformly among all curves, since the int
    /// Random.Range upper bound is exclusive. Any other value selects that curve directly, so the
    /// default -1 means random.
    /// </summary>
    public AnimationCurve getRandomScrollingAnimationCurve()
    {
        return m_scrollingAnimationCurves[m_forceScrollingCurveIndex < 0 ? Random.Range(0, m_scrollingAnimationCurves.Length) : m_forceScrollingCurveIndex];
    }
}
