/*
 * Tints the particles of all ParticleSystems in this object and its children, inactive ones
 * included, by setting each live particle's start colour to its system's start colour times
 * m_tint. On enable it collects the systems, allocates one shared particle buffer and recolours.
 * It recolours again every frame when m_updateColorOnEachFrame is set, and after animation applies
 * properties. Setting tint only marks the group dirty; recolouring clears the flag.
 */
using UnityEngine;
using Pelnerix.Framework.Helpers.Extensions;

public class ParticleSystemTintGroup : MonoBehaviour
{
    #region Protected fields
    [SerializeField]
    protected bool m_updateColorOnEachFrame = false;

    protected ParticleSystem[] m_particleSystems = null;
    protected ParticleSystem.Particle[] m_particles = null;
    protected int m_count = 0;

    [SerializeField]
    protected Color m_tint = new Color(1f, 1f, 1f, 1f);

    protected bool m_isDirty = true;
    #endregion

    #region Accessor
    public Color tint
    {
        get { return m_tint; }
        set
        {
            if (value != m_tint)
            {
                m_tint = value;
                m_isDirty = true;
            }
        }
    }

    public bool isDirty
    {
        get { return m_isDirty; }
    } 
    #endregion

    #region MonoBehaviour
    protected void OnEnable()
    {
        UpdateRendererList();
    }

    public void Update()
    {
        if (m_updateColorOnEachFrame)
        {
            if (m_particleSystems != null)
            {
                UpdateParticles();
            }
        }
    } 
    #endregion

    #region Protected methods
    private void UpdateRendererList()
    {
        // Systems added later are not included until the next OnEnable.
        m_particleSystems = GetComponentsInChildren<ParticleSystem>(true);
        m_count = m_particleSystems.Length;

        var maxParticles = 0;
        for (var i = 0; i < m_particleSystems.Length; i++)
        {
            var ps = m_particleSystems[i];
            maxParticles = ps.maxParticles > maxParticles ? ps.maxParticles : maxParticles;
        }

        // One buffer sized to the largest maxParticles is reused for every system; maxima of 50
        // and 200 give 200 elements.
        m_particles = new ParticleSystem.Particle[maxParticles];
        UpdateParticles();
    }

    private void UpdateParticles()
    {
        if(m_count > 0)
        {
            for (var i = 0; i < m_count; i++)
            {
                var ps = m_particleSystems[i];
                // A system destroyed after the list was built compares equal to null and is
                // skipped.
                if (null == ps)
                {
                    continue;
                }

                // GetParticles returns how many particles it copied, and only those are rewritten
                // and passed back, so leftovers from an earlier system in the buffer are ignored.
                var count = ps.GetParticles(m_particles);
                for (var j = 0; j < count; j++)
                {
                    // Built from the system's start colour, not the particle's current one, so
                    // repeated passes do not compound. White times (1,0.5,0.5,1) stays
                    // (1,0.5,0.5,1) each frame.
                    m_particles[j].startColor = (Color32) (ps.startColor*m_tint);
                }
                ps.SetParticles(m_particles, count);
            }
        }

        // Cleared even when there are no systems.
        m_isDirty = false;
    }
    #endregion

    #region Callbacks
    protected void OnDidApplyAnimationProperties()
    {
        if (m_particleSystems != null) 
            UpdateParticles();
    } 
    #endregion
}
