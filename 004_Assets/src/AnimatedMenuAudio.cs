/*
 * Plays FMOD sounds when an AnimatedMenu opens or closes. Awake subscribes to the menu's OnOpen
 * and OnClose events, but only for assets that are set. The opening sound either fires as a
 * one-shot or is kept as a looping instance. A looping instance is stopped, released and cleared
 * when the menu closes. Nothing plays until the shared AudioManager exists and has booted.
 */
using FMOD.Studio;
using UnityEngine;
using Pelnerix.OMG.Audio;

[RequireComponent(typeof(AnimatedMenu))]
public class AnimatedMenuAudio : MonoBehaviour
{
	[SerializeField] protected AnimatedMenu m_animatedMenu;
	[SerializeField] protected FMODAsset m_openSoundAsset;
	[SerializeField] protected FMODAsset m_closeSoundAsset;
	[SerializeField] protected bool m_loopOpeningSoundUntilClose;
	[SerializeField] protected bool m_registerParameters;
	
	/// <summary>
	/// Holds the opening sound only while it is looping, and null otherwise.
	/// </summary>
	protected EventInstance m_loopingOpeningSoundInstance;

	private void Awake()
	{
		if (null != m_openSoundAsset)
		{
			m_animatedMenu.OnOpen += PlayOpeningSound;
		}

		if (null != m_closeSoundAsset)
		{
			m_animatedMenu.OnClose += PlayClosingSound;
		}
	}

	public void PlayOpeningSound()
	{
		if (null != m_openSoundAsset)
		{
			if (m_loopOpeningSoundUntilClose)
			{
				EventInstance eventInstance = PlaySound(m_openSoundAsset, false);
				if(null != eventInstance)
				{
					m_loopingOpeningSoundInstance = eventInstance;
					// Stopping is tied to the menu's close event, so the loop lasts until the menu
					// closes.
					m_animatedMenu.OnClose += StopLoopingOpeningSound;
				}
			}
			else
			{
				PlaySound(m_openSoundAsset, true);
			}
		}
	}

	public void StopLoopingOpeningSound()
	{
		if(null != m_loopingOpeningSoundInstance)
		{
			m_loopingOpeningSoundInstance.stop(STOP_MODE.ALLOWFADEOUT);
			m_loopingOpeningSoundInstance.release();
			m_loopingOpeningSoundInstance = null;
		}
	}

	public void PlayClosingSound()
	{
		if (null != m_closeSoundAsset)
		{
			PlaySound(m_closeSoundAsset, true);
		}
	}

	private EventInstance PlaySound(FMODAsset asset, bool oneShot)
	{
		AudioManager audioManager = OmgMain.AudioManager;

		if(null != audioManager && audioManager.booted)
		{
			EventInstance eventInstance = audioManager.PlayAsset(asset, null, oneShot);
			// The instance is registered with the manager only when m_registerParameters is set
			// and an instance came back.
			if (m_registerParameters && !ReferenceEquals(null, eventInstance))
			{
				audioManager.RegisterEventInstance(eventInstance, true);
			}

			return eventInstance;
		}

		// Returns null when audio is unavailable, and callers treat that as nothing playing.
		return null;
	}
}
