/*
 * Extends AudioEvent with an optional named FMOD parameter that is set on each played instance.
 * m_useParameteredEvent picks the entry point. When it is false, only the parameterless Play works
 * and it uses the serialized value. When it is true, only Play(float) works and it uses the
 * caller's value. The other call returns without playing.
 */
using UnityEngine;

namespace Pelnerix.OMG.Audio
{
	public class AudioEventParametered : AudioEvent
	{
		[SerializeField]
		protected string m_parameterName;
		[SerializeField]
		protected float m_parameterValue;

		[SerializeField]
		protected bool m_useParameteredEvent = false;

		public override void Play()
		{
			if (m_useParameteredEvent)
				return;

			PlayAsset(m_parameterValue);
		}

		public void Play(float parameterValue)
		{
			if (!m_useParameteredEvent)
				return;

			PlayAsset(parameterValue);
		}

		protected void PlayAsset(float parameterValue)
		{
			var audioManager = global::OmgMain.AudioManager;

			if (!ReferenceEquals(null, audioManager))
			{
				var origin = m_removeSpatialization ? null : transform;
				var instance = audioManager.PlayAsset(m_asset, origin, m_oneShot);

				if (!ReferenceEquals(null, instance))
				{
					if (m_registerParameters)
						audioManager.RegisterEventInstance(instance);

					KeepInstance(instance);

                    // With an empty name the instance plays without a parameter being set; a
                    // failed set logs a warning, but the sound keeps playing.
                    if(!string.IsNullOrEmpty(m_parameterName))
                    {
                        var result = instance.setParameterValue(m_parameterName, parameterValue);

                        if(FMOD.RESULT.OK != result)
                            Debug.LogWarning("[AudioEventParametered] Could not set parameter '" + m_parameterName + "' for asset '" + m_asset.name + "': " + result);
                    }
				}
			}
		}
	}
}
