/*
 * Serialized asset holding a highlight scale vector, a scaling curve and a scale duration.
 */
using UnityEngine;

public class FightObjectTooltipParameters : ScriptableObject
{
    [SerializeField]
    public Vector3 highlightScaleValue;

    [SerializeField]
    public AnimationCurve scaleCurve;

    [SerializeField]
    public float scaleDuration;
}
