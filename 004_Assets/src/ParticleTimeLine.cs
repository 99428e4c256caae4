/*
 * Gives access to the attached ParticleSystem and its child-driving flag, and can fast-forward the
 * system to the end of one cycle.
 */
using UnityEngine;

public class ParticleTimeLine : MonoBehaviour 
{

	[SerializeField]
	protected bool m_driveChildren = true;

	protected ParticleSystem m_particleSystem;

	public bool DriveChildren
    { get { return m_driveChildren; } }

	public ParticleSystem ParticleSystem
    { get {return m_particleSystem;} }

	// Use this for initialization
	void Start () 
	{
		m_particleSystem = GetComponent<ParticleSystem>();
	}

    public void complete()
    {
        if (m_particleSystem.isPlaying)
        {
            // Simulates the whole duration plus start delay, with children when m_driveChildren is
            // set; does nothing unless the system is playing.
            m_particleSystem.Simulate(m_particleSystem.duration + m_particleSystem.startDelay, m_driveChildren);
        }
    }
}
