/*
 * Plays a looping FMOD event as a non one-shot instance and keeps at most one running. Initialize
 * lets code set the asset, flags and stop mode instead of the inspector, and must come before Play
 * to take effect. On destroy, OnStop listeners are invoked before the kept instance is stopped and
 * released.
 */
using UnityEngine;

namespace Pelnerix.OMG.Audio
{
    public class AudioEventLoop : AbstractAudioEvent
    {
        [SerializeField]
        protected FMODAsset m_asset;

        [SerializeField]
        protected bool m_registerParameters = false;

        [SerializeField]
        protected bool m_removeSpatialization = false;

        [SerializeField]
        protected FMOD.Studio.STOP_MODE m_stopMode = FMOD.Studio.STOP_MODE.ALLOWFADEOUT;

        protected FMOD.Studio.EventInstance m_instance;

        [SerializeField]
        protected UnityEngine.Events.UnityEvent OnStop = new UnityEngine.Events.UnityEvent();

        protected void OnDestroy()
        {
            OnStop.Invoke();

            // Stop with the set mode, then release.
            if (null != m_instance)
            {
                m_instance.stop(m_stopMode);
                m_instance.release();
            }
        }

        public void Initialize(FMODAsset asset, bool registerParameters = false, bool removeSpatialization = false, FMOD.Studio.STOP_MODE stopMode = FMOD.Studio.STOP_MODE.ALLOWFADEOUT)
        {
            m_asset = asset;
            m_registerParameters = registerParameters;
            m_removeSpatialization = removeSpatialization;
            m_stopMode = stopMode;
        }

        public override void Play()
        {
            var audioManager = global::OmgMain.AudioManager;

            if (!ReferenceEquals(null, audioManager))
            {
                var origin = m_removeSpatialization ? null : transform;
                var instance = audioManager.PlayAsset(m_asset, origin, isOneShot: false);

                if (!ReferenceEquals(null, instance))
                {
                    if (m_registerParameters)
                        audioManager.RegisterEventInstance(instance);

                    // Stop runs after the new instance has started, so the old one is stopped with
                    // the stop mode while the new one already plays. Stop clears m_instance before
                    // the new instance is assigned.
                    Stop();
                    m_instance = instance;
                }
            }
        }

        public void Stop()
        {
            if (null != m_instance)
            {
                m_instance.stop(m_stopMode);
                m_instance.release();
                // Clearing the field makes a repeated Stop, or OnDestroy after Stop, skip the stop
                // and release.
                m_instance = null;
            }
        }
    }
}
