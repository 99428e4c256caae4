/*
 * Pauses or resumes the attached particle system when the serialized pause flag changes.
 * currentStat remembers the last state applied, so Pause or Play is called only on a change.
 */
using UnityEngine;

public class ParticlePause : MonoBehaviour
{
    [SerializeField]
    private bool pause;

    private ParticleSystem m_particleSystem;
    private bool currentStat;

    void Start()
    {
        m_particleSystem = GetComponent<ParticleSystem>();
    }

    void Update()
    {
        if (pause && !currentStat)
        {
            m_particleSystem.Pause();
            currentStat = true;
        }
        if (!pause && currentStat)
        {
            m_particleSystem.Play();

            currentStat = false;
        }
	}
}
