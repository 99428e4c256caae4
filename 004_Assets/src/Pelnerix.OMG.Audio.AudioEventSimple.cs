/*
 * Plays the configured asset as a non one-shot instance, from this transform or without a position
 * when spatialization removal is set. It optionally registers the instance with the audio manager
 * and stores it in m_instance. A missing manager or instance makes Play do nothing.
 */
using UnityEngine;

public class AudioEventSimple : AbstractAudioEvent
{
	[SerializeField]
	protected FMODAsset m_asset;

	[SerializeField]
	protected bool m_registerParameters = false;

    [SerializeField]
    protected bool m_removeSpatialization = false;

    protected FMOD.Studio.EventInstance m_instance;
    
	public override void Play()
	{
		var audioManager = OmgMain.AudioManager;

		if (!ReferenceEquals(null, audioManager))
		{
            var origin = m_removeSpatialization ? null : transform;
            var instance = audioManager.PlayAsset(m_asset, origin, isOneShot: false);

			if (!ReferenceEquals(null, instance))
			{
				if (m_registerParameters)
					audioManager.RegisterEventInstance(instance);

                m_instance = instance;
			}
		}
	}
}
