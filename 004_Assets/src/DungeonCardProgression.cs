/*
 * Shows completion as a percentage and a fill image, switching sprite and particle effect between
 * the complete and partial states. The owned count is clamped to the maximum first: 3 of 4 gives
 * "75%" and a fill of 0.75, while 6 of 4 gives "100%". Each state's effect is instantiated the
 * first time it is needed and then kept. PlayParticle plays or stops whichever effects exist and
 * are active.
 */
using UnityEngine.Assertions;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using com.pelnerix.omg.data;

public class DungeonCardProgression : MonoBehaviour
{
	[SerializeField]		private Text m_cardCount = null;
	[SerializeField]		private Image m_completionImage = null;
	[SerializeField]		private DungeonCardProgressionResources m_resources;

	private ParticleSystem m_allUnlockedFX = null;
	private ParticleSystem m_noUnlockedFX = null;


	public void setInfo(int ownedCardCount, int maxCardCount)
	{
		// Clamped so that surplus copies can't push the percentage or the fill past 100%.
		ownedCardCount = Mathf.Min(ownedCardCount, maxCardCount);
		m_cardCount.text = Mathf.RoundToInt((float) ownedCardCount / (float) maxCardCount * 100) + "%";

		bool maximumCardsReached = ownedCardCount >= maxCardCount;
		m_completionImage.sprite = maximumCardsReached ? m_resources.m_allUnlockedSprite : m_resources.m_partiallyUnclockedSprite;
		// Called after the sprite swap so the image takes on the new sprite's size.
		m_completionImage.SetNativeSize();
		m_completionImage.fillAmount = (float) ownedCardCount / (float) maxCardCount;

		if(maximumCardsReached)
		{
			ApplyFX(true, m_resources.m_allUnlockedFX, ref m_allUnlockedFX);
		}
		else
		{
			ApplyFX(false, m_resources.m_noUnlockedFX, ref m_noUnlockedFX);
		}
	}

	/// <summary>
	/// Creates the requested effect from its prefab the first time. It shows the complete effect
	/// only when complete is true and the partial effect only when it is false.
	/// </summary>
	private void ApplyFX(bool complete, ParticleSystem prefab, ref ParticleSystem currentFx)
	{
		if(m_allUnlockedFX != null)
		{
			m_allUnlockedFX.gameObject.SetActive(complete);
		}

		if(currentFx == null)
		{
			currentFx = Instantiate(prefab);
			currentFx.transform.SetParent(transform, false);
		}

		if(m_noUnlockedFX != null)
		{
			m_noUnlockedFX.gameObject.SetActive(!complete);
		}
	}

	public void PlayParticle(bool value)
	{
		PlayParticle(m_allUnlockedFX, value);
		PlayParticle(m_noUnlockedFX, value);
	}

	private static void PlayParticle(ParticleSystem system, bool play)
	{
		// Skips effects that are missing or hidden, so only the current state's effect plays.
		if(system == null || !system.gameObject.activeSelf)
			return;

		if(play)
		{
			system.Play(true);
		}
		else
		{
			system.Stop(true);
		}
	}
}
