using System.Collections;
using UnityEngine;

/// <summary>
/// One cell of the board. Its height (the z of its iso position) rests at baseHeight (raised while
/// a trap or a Dofus attacker stands on it, or overridden while a tooltip shows), can be raised to
/// a target value by the scripts, and moves by tweens; the cell effects add a per-frame delta on
/// top, consumed by UpdatePosition.
/// </summary>
public class BoardCell : MonoBehaviour
{
    public enum HeightAnimationType
    {
        /// <summary>To the given height.</summary>
        Default,
        /// <summary>To the given height, which becomes the cell's target value.</summary>
        ToTargetValue,
        /// <summary>Back to the base height; the target value is dropped.</summary>
        ToBaseValue,
        /// <summary>To the given height, unless a script holds the cell at a target value.</summary>
        MovementTooltip
    }

    [SerializeField]
    protected StaticIsoObject m_isoObject;
    [SerializeField]
    protected TintedSpriteRendererGroup m_tintGroup;
    [SerializeField]
    protected float m_baseHeight;

    /// <summary>
    /// Sum of the cell effects' offsets for the current frame; UpdatePosition applies and resets it.
    /// </summary>
    public float deltaHeight;

    protected float? m_baseHeightOverride;
    protected float? m_targetValue;
    protected float m_height;
    protected float m_transformOffset;
    protected Coroutine m_heightAnimation;

    public StaticIsoObject isoObject
    {
        get
        {
            if (m_isoObject == null)
            {
                m_isoObject = GetComponent<StaticIsoObject>();
            }
            return m_isoObject;
        }
    }

    public TintedSpriteRendererGroup tintGroup
    {
        get
        {
            if (m_tintGroup == null)
            {
                m_tintGroup = GetComponent<TintedSpriteRendererGroup>();
            }
            return m_tintGroup;
        }
    }

    /// <summary>
    /// The resting height; while overridden, the override is read and a set changes the value
    /// found again once the override is cleared.
    /// </summary>
    public float baseHeight
    {
        get { return m_baseHeightOverride.HasValue ? m_baseHeightOverride.Value : m_baseHeight; }
        set { m_baseHeight = value; }
    }

    /// <summary>
    /// The value a script raised the cell to, or the base height when none.
    /// </summary>
    public float targetHeight
    {
        get { return m_targetValue.HasValue ? m_targetValue.Value : baseHeight; }
    }

    public void OverrideBaseHeight(float height)
    {
        m_baseHeightOverride = height;
    }

    public void ClearBaseHeightOverride()
    {
        m_baseHeightOverride = null;
    }

    /// <summary>
    /// Lifts (or lowers) whatever stands on the cell by the offset.
    /// </summary>
    public void SetTransformOffset(float offset)
    {
        m_transformOffset = offset;
        UpdatePosition();
    }

    /// <summary>
    /// Starts a tween of the height after the delay, along the curve (linear without one), with
    /// the sound when given. Returns false when nothing starts: a tooltip animation on a cell a
    /// script holds at a target value, or a cell already at that height and not moving.
    /// </summary>
    public bool AnimateHeight(float height, float duration, float delay, AnimationCurve curve, string fmodAssetId, HeightAnimationType type)
    {
        float to = height;
        switch (type)
        {
            case HeightAnimationType.ToTargetValue:
                m_targetValue = height;
                break;
            case HeightAnimationType.ToBaseValue:
                m_targetValue = null;
                to = baseHeight;
                break;
            case HeightAnimationType.MovementTooltip:
                if (m_targetValue.HasValue)
                {
                    return false;
                }
                break;
        }

        if (m_heightAnimation == null && Mathf.Approximately(m_height, to))
        {
            return false;
        }

        if (m_heightAnimation != null)
        {
            StopCoroutine(m_heightAnimation);
        }
        m_heightAnimation = StartCoroutine(HeightAnimation(to, duration, delay, curve, fmodAssetId));
        return true;
    }

    /// <summary>
    /// Writes the current height plus the frame's effect delta and the content offset to the iso
    /// position, then clears the delta.
    /// </summary>
    public void UpdatePosition()
    {
        StaticIsoObject iso = isoObject;
        Vector3 position = iso.LocalIsoPosition;
        position.z = m_height + deltaHeight + m_transformOffset;
        iso.LocalIsoPosition = position;
        iso.UpdateIfDirty();
        deltaHeight = 0f;
    }

    protected IEnumerator HeightAnimation(float to, float duration, float delay, AnimationCurve curve, string fmodAssetId)
    {
        if (delay > 0f)
        {
            yield return new WaitForSeconds(delay);
        }

        if (!string.IsNullOrEmpty(fmodAssetId) && OmgMain.AudioManager != null)
        {
            OmgMain.AudioManager.PlayAsset(fmodAssetId, transform, true);
        }

        float from = m_height;
        float time = 0f;
        while (time < duration)
        {
            float t = time / duration;
            m_height = Mathf.LerpUnclamped(from, to, curve != null ? curve.Evaluate(t) : t);
            UpdatePosition();
            yield return null;
            time += Time.deltaTime;
        }

        m_height = to;
        UpdatePosition();
        m_heightAnimation = null;
    }
}
