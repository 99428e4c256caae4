/*
 * Fires timeline audio events for a particle system by mapping its clock onto the "default" track.
 * Initialize loads that track and disables the component when the system or the events are
 * missing. Run compares the system time with the last seen time and passes both as fractions of
 * the duration to the base Run, which also handles the clock wrapping back.
 */
using UnityEngine;


namespace Pelnerix.OMG.Audio
{
    /// <summary>
    /// ShurikenAudioTimelineController runs a particle system and calls
    /// to the audio events correspondingly to the current 
    /// position of the particle system clock.
    /// </summary>
    public class ShurikenAudioTimelineController : AudioTimelineController
    {
        [SerializeField]
        protected ParticleSystem m_particleSystem;

        protected float m_previousTime;

        private void Reset()
        {
            m_particleSystem = GetComponent<ParticleSystem>();
        }

        protected override void Initialize()
        {
            if (null == m_particleSystem)
            {
                m_particleSystem = GetComponent<ParticleSystem>();
            }

            if (null != m_particleSystem)
            {
                LoadTrackData("default");

                if (null == m_currentTrackData || m_currentTrackData.Length == 0)
                {
                    enabled = false;
                    return;
                }

                m_initialized = true;
            }
            else
            {
                enabled = false;
            }
        }

        public override void Run()
        {
            if (m_previousTime != m_particleSystem.time)
            {
                // Positions are fractions of the duration: time 1.5 in a 3-second system gives
                // 0.5.
                float previousPosition = m_previousTime / m_particleSystem.duration;
                float currentPosition = m_particleSystem.time / m_particleSystem.duration;

                Run(previousPosition, currentPosition);

                m_previousTime = m_particleSystem.time;
            }
        }


        protected override void LoadTrackData(string trackName)
        {
            // Resetting the last seen time makes the next run measure from the start of the newly
            // loaded track.
            m_previousTime = 0;

            base.LoadTrackData(trackName);
        }
    }
}
