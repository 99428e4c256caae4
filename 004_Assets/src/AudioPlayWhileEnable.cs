/*
 * Plays an FMOD asset through the audio manager while the component is enabled: OnEnable calls
 * Play, and OnDisable calls Stop, which stops the instance with the configured stop mode and
 * releases it. Play does nothing when no audio manager exists, and it keeps the instance in
 * m_instance only when the manager returned one.
 */
using UnityEngine;
using FMOD.Studio;
using Pelnerix.OMG.Audio;


public class AudioPlayWhileEnable : MonoBehaviour
{
    [SerializeField]
    protected FMODAsset m_asset;

    [SerializeField]
    protected bool m_registerParameters;

    [SerializeField]
    protected bool m_removeSpatialization;

    [SerializeField]
    protected STOP_MODE m_stopMode;

    protected EventInstance m_instance;

    private void OnEnable()
    {
        Play();
    }

    private void OnDisable()
    {
        Stop();
    }

    public void Play()
    {
        AudioManager manager = OmgMain.AudioManager;
        if (!object.ReferenceEquals(null, manager))
        {
            // With spatialization removed, a null transform is passed, so the sound is not
            // attached to this object.
            Transform attachTo = m_removeSpatialization ? null : transform;
            EventInstance instance = manager.PlayAsset(m_asset, attachTo, false);
            if (!object.ReferenceEquals(null, instance))
            {
                if (m_registerParameters)
                {
                    manager.RegisterEventInstance(instance, true);
                }

                m_instance = instance;
            }
        }
    }

    public void Stop()
    {
        if (null != m_instance)
        {
            m_instance.stop(m_stopMode);

            // only here because i'm adding this component in a lot of places
            // so i can't check the release mode at that moment.
            m_instance.release();

            m_instance = null;
        }
    }
}
