/*
 * Run activates the object, starts its Animation unless already playing, and plays the audio event
 * if one is assigned.
 */
using UnityEngine;

using Pelnerix.OMG.Audio;

public class JeanMichelBouftou : MonoBehaviour
{
	[SerializeField]
	private Animation m_animation = null;

	[SerializeField]
	private AudioEvent m_audioEvent = null;

	public void Run()
	{
		gameObject.SetActive(true);

		if(!m_animation.isPlaying)
		{
			m_animation.Play();
		}

		if (m_audioEvent != null)
		{
			m_audioEvent.Play();
		}
	}
}
