/*
 * Sets the colour of a GAF baked movie clip to its own tint, multiplied by the tint of the nearest
 * GafTintGroup at or above it when there is one. It subscribes to that group's OnTintChanged in
 * Start, moves the subscription when the parent changes and drops it on destroy, so group changes
 * reach the clip. SetColor is used only once the clip reports isLoaded, so Update retries each
 * frame until the clip has loaded and then does nothing more. Animation changes also trigger a
 * refresh.
 */
using UnityEngine;
using GAF.Core;

[RequireComponent(typeof(GAFBakedMovieClip))]
[ExecuteInEditMode]
public class GafTint : MonoBehaviour
{
    [SerializeField]
    private Color m_tint = Color.white;

    private GafTintGroup m_group;

    private GAFBakedMovieClip m_bakedMovieClip;

    private bool m_init;

    // -----------------------------------
    // Accessors
    // -----------------------------------
    public Color Tint
    {
        get { return m_tint; }
        set
        {
            // Equal values skip UpdateTint, which avoids repeated SetColor calls.
            if (value != m_tint)
            {
                m_tint = value;
                UpdateTint();
            }
        }
    }

    // -----------------------------------
    // MonoBehaviour
    // -----------------------------------
    private void Start()
    {
        m_bakedMovieClip = GetComponent<GAFBakedMovieClip>();
        attachToParentGroup();
        UpdateTint();
    }

    private void Update()
    {
        // Update does one job, the first tint after load; once m_init is set it returns at once.
        if (m_init)
        {
            return;
        }

        if (m_bakedMovieClip == null || m_bakedMovieClip.isLoaded == false)
        {
            return;
        }

        UpdateTint();
        m_init = true;
    }

    private void OnDestroy()
    {
        detachFromActualGroup();
    }

    private void OnTransformParentChanged()
    {
        // Detaching first drops the handler from the old group; attachToParentGroup overwrites
        // m_group, so the old subscription could not be removed afterwards.
        detachFromActualGroup();
        attachToParentGroup();
        UpdateTint();
    }

    // GAF Override
    private void OnDidApplyAnimationProperties()
    {
        UpdateTint();
    }

    // -----------------------------------
    // Methods
    // -----------------------------------
    private void detachFromActualGroup()
    {
        if (m_group != null)
        {
            m_group.OnTintChanged -= UpdateTint;
            m_group = null;
        }
    }

    private void attachToParentGroup()
    {
        // GetComponentInParent also checks this GameObject itself, so a group on the same object
        // is found first.
        m_group = GetComponentInParent<GafTintGroup>();

        if (m_group != null)
        {
            m_group.OnTintChanged += UpdateTint;
        }
    }

    private void UpdateTint()
    {
        // Before Start, or before loading, this returns without effect; Update applies the tint
        // once the clip is loaded.
        if (m_bakedMovieClip == null || m_bakedMovieClip.isLoaded == false)
        {
            return;
        }

        m_bakedMovieClip.SetColor(GetColor());
    }

    /// <summary>
    /// Get full color
    /// </summary>
    public Color GetColor()
    {
        // Example: a tint of (1,0.5,0.5,1) with a group tint of (0.5,1,1,1) gives (0.5,0.5,0.5,1).
        return m_group != null ? m_tint * m_group.Tint : m_tint;
    }
}
