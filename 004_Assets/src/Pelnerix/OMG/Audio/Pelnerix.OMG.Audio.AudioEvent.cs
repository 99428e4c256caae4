/*
 * Plays a configured asset through the shared audio manager, one-shot or not, optionally
 * positioned at this transform and registered for parameters. Non one-shot instances are kept, so
 * the previous one is released when it is replaced and the last one when this component is
 * destroyed.
 */
using UnityEngine;

namespace Pelnerix.OMG.Audio
{
	public class AudioEvent : AbstractAudioEvent
	{
		[SerializeField]
		protected FMODAsset m_asset;

		[SerializeField]
		protected bool m_oneShot = true;

		[SerializeField]
		protected bool m_registerParameters = false;

        [SerializeField]
        protected bool m_removeSpatialization = false;

		protected FMOD.Studio.EventInstance m_instance;
        
		protected void OnDestroy()
		{
			// Releases only the kept instance; one-shot instances are never stored here.
			if (null != m_instance)
				m_instance.release();
		}

		public override void Play()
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
				}
			}
		}

		/// <summary>
		/// Only non one-shot instances are kept; a later Play releases the stored one before
		/// replacing it.
		/// </summary>
		protected void KeepInstance(FMOD.Studio.EventInstance instance)
		{
			if (!m_oneShot)
			{
				if (null != m_instance)
					m_instance.release();
				m_instance = instance;
			}
		}
	}
}
