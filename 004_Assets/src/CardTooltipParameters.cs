/*
 * Serialized asset holding a fade duration and an ease-in-out curve from zero to one.
 */
using UnityEngine;

public class CardTooltipParameters : ScriptableObject
{
    [SerializeField]
    public float fadeDuration = 0.25f;

    [SerializeField]
    public AnimationCurve curve = AnimationCurve.EaseInOut(0.0f, 0.0f, 1.0f, 1.0f);
}
