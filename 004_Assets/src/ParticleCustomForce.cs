/*
 * Each frame, edit mode included, changes particle velocities for each system in pSystems using
 * the enabled forces around a center, the m_trsf position plus offset. Awake picks m_trsf: the
 * fighter avatar for fightSide, from the mobile UI or the playground as the preference says, else
 * this transform. All systems share one particle buffer, read with GetParticles and written back
 * with SetParticles. The additive forces divide by 1 + remainingLifetime * damp, so younger
 * particles get less push.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ParticleCustomForce : MonoBehaviour
{
    [SerializeField]
    private bool useGodAdTarget;
    [SerializeField]
    private FightSide fightSide;
    [SerializeField]
    private Vector3 offset = Vector3.zero;

    [SerializeField]
    private bool m_directionalForce;
    [SerializeField]
    private float m_directionalForceDamp;
    [SerializeField]
    private float m_directionalForceAmout;

    [SerializeField]
    private bool m_pointForce;
    [SerializeField]
    private float m_pointForceDamp;
    [SerializeField]
    private float m_pointForceAmout;

    [SerializeField]
    private bool m_centrifugalForce;
    [SerializeField]
    private float m_centrifugalForceDamp;
    [SerializeField]
    private float m_centrifugalForceAmout;

    [SerializeField]
    private bool m_vortexForce;
    [SerializeField]
    private AnimationCurve m_vortexForceDamp;
    [SerializeField]
    private float m_vortexForceAmout;

    [SerializeField]
    private bool m_goToTarget;
    [SerializeField]
    private float m_goToSpeed;
    [SerializeField]
    private AnimationCurve m_goToTargetCurve;

    [SerializeField]
    private ParticleSystem[] pSystems;
    /// <summary>
    /// Shared by all systems; grows to fit the largest particle count seen.
    /// </summary>
    private ParticleSystem.Particle[] m_particles;
    private Transform m_trsf;
    private float m_vortexForceLerp;

    void Awake()
    {
        if (useGodAdTarget)
        {
            GodViewBase godAvatar;
            // Only when useGodAdTarget is set; without a found avatar, the center falls back to
            // this object.
            int avatarIndex = OmgMain.FightInfo.GetFighter(this.fightSide).Index;

            if (PlayerPreferences.UseMobileUI)
            {
                godAvatar = OmgMain.FrontGameUI.GetAvatar(avatarIndex);
            }
            else
            {
                godAvatar = OmgMain.Playground.GetAvatar(avatarIndex);
            }

            if (godAvatar != null)
            {
                m_trsf = godAvatar.transform;
            }
            else
            {
                m_trsf = transform;
            }
        }
        else
        {
            m_trsf = transform;
        }
    }

    void Update()
    {
        ApplyForce();
    }

    private void ApplyForce()
    {
        Vector3 pos = m_trsf.position + offset;

        for (int i = 0; i < pSystems.Length; i++)
        {
            float deltaTime = Time.deltaTime;

            if (m_particles == null || m_particles.Length < pSystems[i].particleCount)
            {
                m_particles = new ParticleSystem.Particle[pSystems[i].particleCount];
            }
            pSystems[i].GetParticles(m_particles);

            for (int j = 0; j < pSystems[i].particleCount; j++)
            {
                if (m_directionalForce)
                {
                    // Push along m_trsf.forward. Example: remaining lifetime 2 with damp 0.5
                    // divides the push by 2, and the push rises toward its full amount as the
                    // particle ages.
                    Vector3 directionnal =  m_trsf.forward * deltaTime / (1 + m_particles[j].lifetime * m_directionalForceDamp) * m_directionalForceAmout;
                    m_particles[j].velocity += directionnal;
                }

                if (m_pointForce)
                {
                    // Pushes away from the center; a negative amount pulls toward it instead.
                    Vector3 pointDir = (m_particles[j].position - pos).normalized * deltaTime * m_pointForceAmout / (1 + m_particles[j].lifetime * m_pointForceDamp);
                    m_particles[j].velocity += pointDir;
                }

                if (m_centrifugalForce)
                {
                    // The cross product of the outward direction and forward is a tangent, so
                    // subtracting it turns particles around the forward axis.
                    Vector3 centriforceDir = Vector3.Cross((m_particles[j].position - pos).normalized, m_trsf.forward) * m_centrifugalForceAmout * deltaTime / (1 + m_particles[j].lifetime * m_centrifugalForceDamp);
                    m_particles[j].velocity -= centriforceDir;
                }

                if (m_vortexForce)
                {
                    Vector3 vortexVel = Vector3.Cross((m_particles[j].position - pos).normalized, m_trsf.forward) * m_vortexForceAmout;
                    // Replaces the velocity rather than adding to it. The curve is sampled at age
                    // fraction (0 at birth, 1 at death): 0 gives pure vortex velocity and 1 keeps
                    // the current velocity.
                    m_particles[j].velocity = Vector3.Lerp(vortexVel, m_particles[j].velocity, m_vortexForceDamp.Evaluate(1 - m_particles[j].lifetime / m_particles[j].startLifetime));
                }

                if (m_goToTarget)
                {
                    Vector3 goToVel = (pos - m_particles[j].position) * m_goToSpeed;
                    // Homing velocity grows with distance. The curve at age fraction blends it in:
                    // 0 keeps the current velocity and 1 gives full homing.
                    m_particles[j].velocity = Vector3.Lerp(m_particles[j].velocity, goToVel, m_goToTargetCurve.Evaluate(1 - m_particles[j].lifetime / m_particles[j].startLifetime));
                }
            }
            pSystems[i].SetParticles(m_particles, pSystems[i].particleCount);
        }
    }
}
