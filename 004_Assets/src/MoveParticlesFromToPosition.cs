/*
 * Every frame, also in edit mode, pulls each live particle of the attached system toward
 * targetPosition by lerping its position. The lerp strength is speedCurve at the particle's
 * remaining-lifetime fraction, times speed. The target can also become the first collision plane,
 * and its Z can follow this object.
 */
using UnityEngine;

[ExecuteInEditMode]
public class MoveParticlesFromToPosition : MonoBehaviour
{
    public float speed;
    public AnimationCurve speedCurve;
    public Transform targetPosition;
    public bool setTargetAsCollisionTarget;

    private ParticleSystem m_particleSystem;
    private ParticleSystem.Particle[] particles;
    private bool m_keepFxZ;

    /// <summary>
    /// Write-only; set by other code and false by default.
    /// </summary>
    public bool KeepFxZ
    {
        set { m_keepFxZ = value; }
    }

    void Start()
    {
        m_particleSystem = GetComponent<ParticleSystem>();
    }

    void Update()
    {
        // The buffer only grows and is reused while the count stays at or below its length.
        if (particles == null || particles.Length < m_particleSystem.particleCount)
        {
            particles = new ParticleSystem.Particle[m_particleSystem.particleCount];
        }
        m_particleSystem.GetParticles(particles);

        if (setTargetAsCollisionTarget)
        {
            m_particleSystem.collision.SetPlane(0, targetPosition);
        }

        Vector3 targetPos = targetPosition.position;
        if (m_keepFxZ)
        {
            targetPos = targetPos.WithZ(transform.position.z);
        }

        for (int i = 0; i < m_particleSystem.particleCount; i++)
        {
            // lifetime / startLifetime is the remaining fraction, 1 at birth and 0 at death. Lerp
            // clamps its factor to [0, 1], so a value of 1 or more snaps the particle onto the
            // target.
            particles[i].position = Vector3.Lerp(particles[i].position,
                                        targetPos,
                                        speedCurve.Evaluate(particles[i].lifetime / particles[i].startLifetime) * speed);
        }
        m_particleSystem.SetParticles(particles, m_particleSystem.particleCount);
    }
}
