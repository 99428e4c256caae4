/*
 * Shows a rarity glow while cardMouseOver is true, fades it out when the flag turns false, then
 * destroys its own object. Update watches the flag and starts FadeIN or FadeOUT, which both move
 * the shared rarityFade. Each frame, Update also applies rarityFade to the images and the particle
 * emission through RarityEffect. The fadeIN and fadeOUT flags exclude each other, so starting one
 * direction ends the other's loop at its next frame.
 */
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using com.pelnerix.omg.data;
using Object = UnityEngine.Object;
using UnityEngine.UI;
using System.Collections.Generic;

public class CardsEffectsMouseOver : MonoBehaviour
{

    public CardRarity rarity;
  
    public bool cardMouseOver;
    [SerializeField]
    private float rarityFadeSpeed;
    [SerializeField]
    private Image rarityEffect;
    [SerializeField]
    private ParticleSystem[] rarityParticle;
    [SerializeField]
    private Image rarityShine;
    [SerializeField]
    private Image rarityShineLine;
    [SerializeField]
    private Color rarityColor;

	[HideInInspector]
	public UnityEngine.Events.UnityEvent CardOverUncommonSound;
	[HideInInspector]
	public UnityEngine.Events.UnityEvent CardOverRareSound;
	[HideInInspector]
	public UnityEngine.Events.UnityEvent CardOverInfiniteSound;
	[HideInInspector]
	public UnityEngine.Events.UnityEvent CardOverKrosmicSound;

    private float rarityFade;

    private bool fadeIN, fadeOUT;

    private void Start()
    {
    
        // The glow starts at 0.7, not 0. The colors cleared below are redrawn from that value by
        // Update on its first frame.
        rarityFade = 0.7f;
        for (int i = rarityParticle.Length - 1; i >= 0; i--)
        {
            ParticleSystem.EmissionModule em = rarityParticle[i].emission;
            em.enabled = false;
        }
        if (rarityEffect)
        {
            rarityEffect.color = new Color(0f, 0f, 0f, 0f);
        }
        if (rarityShine)
        {
            rarityShine.color = new Color(0f, 0f, 0f, 0f);
        }
        if (rarityShineLine)
        {
            rarityShineLine.color = new Color(0f, 0f, 0f, 0f);
        }
        fadeIN = false;
        fadeOUT = false;
    }

    private void DisableParticle(ParticleSystem ps)
    {
        ParticleSystem.EmissionModule em = ps.emission;
        em.enabled = false;
    }

    private void Update()
    {
     
        // Without a hover, every frame starts FadeOUT unless one is already marked as running.
        if (cardMouseOver)
        {
            if (!fadeIN)
            {
                StartCoroutine(FadeIN());
            }
        }
        else if (!fadeOUT)
        {
            StartCoroutine(FadeOUT());
        }

        if (rarityFade > 0f)
        {
            // Clamped to 0..1 because the fades step past their bounds; at 0 or below, emission is
            // switched off instead.
            RarityEffect(Mathf.Clamp01(rarityFade));
        }
        else
        {
            for (int i = rarityParticle.Length - 1; i >= 0; i--)
            {
                ParticleSystem.EmissionModule em = rarityParticle[i].emission;
                em.enabled = false;
            }
        }
    }

    private IEnumerator FadeIN()
    {
        // Silver is the uncommon rarity and Gold the rare one; commons play no sound.
        switch (rarity)
        {
		case CardRarity.Silver:
			CardOverUncommonSound.SafeInvoke();
			break;
		case CardRarity.Gold:
			CardOverRareSound.SafeInvoke();
			break;
		case CardRarity.Krosmic:
			CardOverKrosmicSound.SafeInvoke();
			break;
		case CardRarity.Infinite:
			CardOverInfiniteSound.SafeInvoke();
			break;
        }

        fadeIN = true;
        fadeOUT = false;
        WaitForEndOfFrame frame = new WaitForEndOfFrame();
      
            // From 0.7 with rarityFadeSpeed 1, the value gains 2 per second and reaches 1 in about
            // 0.15 s; the fade-out below runs at half that rate.
            while (rarityFade < 1f && fadeIN)
            {
                rarityFade += Time.deltaTime * rarityFadeSpeed * 2f; // *2 = effet un poil plus rapide
                yield return frame;
            }
    }

    private IEnumerator FadeOUT()
    {
        fadeIN = false;
        fadeOUT = true;
        WaitForEndOfFrame frame = new WaitForEndOfFrame();
        
            while (rarityFade > 0f && fadeOUT)
            {
                rarityFade -= Time.deltaTime * rarityFadeSpeed;
                yield return frame;
            }

        // A new hover that cut the fade-out short keeps the glow.
        if (fadeOUT)
            Destroy(gameObject);
    }

    /// <summary>
    /// The shine images scale every channel, alpha included, by fade, while the main effect keeps
    /// rarityColor's RGB with alpha fade × 0.75. Example: fade 0.5 halves the shine colors and
    /// gives the effect an alpha of 0.375.
    /// </summary>
    private void RarityEffect(float fade)
    {
        Color tempCol = rarityColor;
        for (int i = rarityParticle.Length - 1; i >= 0; i--)
        {
            ParticleSystem.EmissionModule em = rarityParticle[i].emission;
            em.enabled = true;
        }
        if (rarityShine)
        {
            rarityShine.color = rarityColor * fade;
        }
        if (rarityShineLine)
        {
            rarityShineLine.color = rarityColor * fade;
        }
        tempCol.a = fade * 0.75f;
        if (rarityEffect)
        {
            rarityEffect.color = tempCol;
        }
    }

}
