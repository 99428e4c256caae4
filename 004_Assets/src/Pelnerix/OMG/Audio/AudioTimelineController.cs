using System;
using UnityEngine;

namespace Pelnerix.OMG.Audio
{
    /// <summary>
    /// AudioTimelineController is an abstract class that handles all the
    /// audio track events of an animation.
    /// </summary>
    public abstract class AudioTimelineController : MonoBehaviour
    {
        private const string LoadTrackError = "AudioTimelineController created without data in game object named '{0}'.";

        /// <summary>
        /// The timeline data instance.
        /// </summary>
        public AudioTimelineData data;


        /// <summary>
        /// Currently used track metadata index.
        /// </summary>
        protected Int32 m_trackDataIndex;

        /// <summary>
        /// Currently used track metadata.
        /// </summary>
        protected AudioTimelineEvent[] m_currentTrackData;

        /// <summary>
        /// <c>true</c> if this has been registered on the audio manager.
        /// </summary>
        protected bool m_registered;

        protected bool m_initialized;


        /// <summary>
        /// <c>true</c> if the controller has been initialized.
        /// </summary>
        public bool initialized
        {
            get { return m_initialized; }
        }


        /// <summary>
        /// Performs the initialization of this instance.
        /// </summary>
        protected abstract void Initialize();

        /// <summary>
        /// Makes the appropiate timeline calls.
        /// </summary>
        public abstract void Run();


        /// <summary>
        /// When this script is enabled 
        /// registers itself on the audio manager.
        /// </summary>
        protected virtual void OnEnable()
        {
            // Shared registration logic: the controller only lives while an initialized
            // AudioManager exists; otherwise it disables itself.
            AudioManager audioManager = OmgMain.AudioManager;

            if (null == audioManager || !audioManager.initialized)
            {
                enabled = false;
                return;
            }

            audioManager.RegisterAudioTimelineController(this);
            m_registered = true;

            // Initialize runs once per component. Later enables call Restore instead, so the
            // loaded track data is kept.
            if (!m_initialized)
            {
                Initialize();
            }
            else
            {
                Restore();
            }
        }

        /// <summary>
        /// When this script is disabled
        /// removes itself from the audio manager.
        /// </summary>
        protected virtual void OnDisable()
        {
            if(m_registered)
            {
                AudioManager audioManager = OmgMain.AudioManager;
                if (null != audioManager)
                {
                    audioManager.UnregisterAudioTimelineController(this);
                    m_registered = false;
                }
            }
        }

        /// <summary>
        /// Restores the track data after a singleton reset (while leaving play mode).
        /// </summary>
        protected virtual void Restore()
        {

        }


        /// <summary>
        /// Sets the track events for the track given as parameter.
        /// </summary>
        /// <param name="trackName">
        /// The name of the track. Probably the name of the timeline animation in the
        /// GAF assets.
        /// </param>
        protected virtual void LoadTrackData(string trackName)
        {
            // Rewinds so the new track plays from its first event. The data lookup leaves
            // m_currentTrackData null when the track name is unknown.
            m_trackDataIndex = 0;

            if (null != data)
            {
                data.GetEvents(trackName, out m_currentTrackData);
            }
            else
            {
                Debug.LogErrorFormat(LoadTrackError, gameObject.name);
            }
        }

        /// <summary>
        /// Performs a run of all the audio events that have been crossed in the last frame.
        /// </summary>
        /// <param name="previousPosition">
        /// The time in seconds where the last frame started.
        /// </param>
        /// <param name="currentPosition">
        /// The time in seconds where the current frame has ended.
        /// </param>
        protected void Run(float previousPosition, float currentPosition)
        {
            // When the clock has reset...
            if (currentPosition < previousPosition)
            {
                // ...play all the remaining audio events in the previous cycle...
                Run(previousPosition, Mathf.Max(1f, previousPosition));
                previousPosition--;
                // ...and play all events from the begining in the current cycle.
                m_trackDataIndex = 0;
            }

            // Expects m_currentTrackData to be non-null and sorted by position; the sort happens
            // in AudioTimelineData.OnBeforeSerialize. Positions are normalized to 0..1 of one
            // cycle. Example: previous 0.9, current 0.1 becomes -0.1..0.1 after the wrap, which
            // fires events near 0. Events between 0.9 and 1.0 are not replayed after the index
            // reset.
            while (m_trackDataIndex < m_currentTrackData.Length)
            {
                AudioTimelineEvent trackEvent = m_currentTrackData[m_trackDataIndex];

                // Both bounds are inclusive, so an event exactly at a frame boundary fires once.
                // The index then moves past it, so it does not fire again on the next frame.
                if (previousPosition <= trackEvent.position &&
                    currentPosition >= trackEvent.position)
                {
                    // An event with no asset still advances the index; it acts as a silent marker.
                    if (!string.IsNullOrEmpty(trackEvent.assetId))
                    {
                        AudioManager audioManager = OmgMain.AudioManager;

                        Transform attachTo = trackEvent.removeSpatialization ? null : transform;
                        var eventInstance = audioManager.PlayAsset(trackEvent.assetId, attachTo, true);

                        if (null != eventInstance && trackEvent.registerParameters)
                        {
                            audioManager.RegisterEventInstance(eventInstance, true);
                        }
                    }

                    m_trackDataIndex++;
                }
                else break;
            }
        }
    }
}
