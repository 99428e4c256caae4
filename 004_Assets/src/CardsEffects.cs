/*
 * Plays a card's visual effects: fading its CanvasGroup, tinting its graphics through a cloned
 * material, spawning particle prefabs on it and keeping a hover glow object. Public bools act as
 * one-shot triggers that Update polls, clears and turns into coroutines. Init must run first,
 * since Update and Reset do nothing until the target has a CanvasGroup. The coroutines share
 * fadeValue, tintValue and the fading and tinting flag pairs, and starting one direction clears
 * the other's flag, so an opposite loop stops at its next frame.
 */
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using System.Collections;
using com.pelnerix.omg.data;
using Assets.Code.Game.Main;
using JetBrains.Annotations;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class CardsEffects : MonoBehaviour
{
    [SerializeField]
    private GameObject m_target;
    public bool animate = true;
    public CardRarity rarity;
    public bool reset;
    /// <summary>
    /// Target state for the generic fade: true leads to FadeIN and false to FadeOUT; Update
    /// compares it with animateFade to start one coroutine per change.
    /// </summary>
    public bool fade;
    public bool tint;
    public bool cardAppear, cardDisappear, cardCrafting, cardRecycling, cardReveal, cardMouseOver, cardBurn;
    public float fadeTime = 0.5f;
    public bool enableTint;
    public Color color;
	public int m_sortingOrder;

    [SerializeField]
    private AnimationCurve fadeCurve;
    [SerializeField]
    private AnimationCurve tintCurve;
    [SerializeField]
    private GameObject disappearParticle;
    [SerializeField]
    private GameObject craftingParticle;
    [SerializeField]
    private GameObject recyclingParticle;
    [SerializeField]
    private GameObject mouseOverEffect;
    [SerializeField]
    private GameObject mouseOverEffect0;
    [SerializeField]
    private GameObject mouseOverEffect1;
    [SerializeField]
    private GameObject mouseOverEffect2;
    [SerializeField]
    private GameObject mouseOverEffect3;
    
    [SerializeField]
    private GameObject burnEffect;
    
    [SerializeField]
    private GameObject revealRarityParticle0;
    [SerializeField]
    private GameObject revealRarityParticle1;
    [SerializeField]
    private GameObject revealRarityParticle2;
    [SerializeField]
    private GameObject revealRarityParticle3;

    [SerializeField]
    private List<Graphic> graphicsToTint;

    private CanvasGroup targetCanvasGroup;

    private bool fadingIN, fadingOUT;
    private bool tintingIN, tintingOUT;

    /// <summary>
    /// Each generic branch in Update flips its flag, so the same coroutine is not restarted every
    /// frame.
    /// </summary>
    private bool animateFade, animateTint;

    /// <summary>
    /// FadeIN moves fadeValue toward 0 and FadeOUT toward 1; TintIN moves tintValue toward 1 and
    /// TintOUT toward 0. They are curve inputs, not the alpha or color themselves.
    /// </summary>
    private float fadeValue, tintValue;
    private Color colorValue;

    private Material originalMaterial, newMaterial;

    private CardsEffectsMouseOver cardsEffectsMouseOver;

    private GameObject mouseOverGameObject;

    public void Init(GameObject target, List<Graphic> graphics, CardRarity r)
    {
        m_target = target;
        targetCanvasGroup = target.GetComponent<CanvasGroup>();
        // Only the first graphic's material is kept, and DestroyNewMat puts this one back on every
        // graphic, whatever each had before.
        originalMaterial = graphics != null && graphics.Count > 0 ? graphics[0].material : null;
        graphicsToTint = graphics;
        rarity = r;
        Reset();
    }

    [UsedImplicitly]
    private void Start()
    {
        if (enableTint)
        {
            // Shader.EnableKeyword is global, so this turns the keyword on for every shader that
            // uses it, not only this card's material.
            Shader.EnableKeyword("_USE_COLOR_EFFECT");
        }
    }

    public void Init(CardView cardView)
    {
        // Order matters only for the first entry: the Illustration's material becomes
        // originalMaterial for all twelve graphics.
        Init(cardView.gameObject,
            new List<Graphic>
            {
                cardView.Illustration,
                cardView.Background,
                cardView.RarityGem,
                cardView.CardBack,
                cardView.ActionPoint,
                cardView.AttackPoint,
                cardView.HealthPoint,
                cardView.MovementPoint,
                cardView.FamilyText,
                cardView.DescriptionText,
                cardView.NameText,
                cardView.PropertyIcon,
            },
            cardView.TradingCard.CardData.Rarity);
    }

    [UsedImplicitly]
    private void Update()
    {
        if (!targetCanvasGroup)
        {
            return;
        }

        // Example: setting fade to true while animateFade is true starts one FadeIN and sets
        // animateFade to false. Nothing more fires until fade turns false, which starts FadeOUT
        // and sets animateFade back to true.
        if (fade && animateFade)
        {
            animateFade = false;
            StartCoroutine(FadeIN(fadeTime, 0f));
        }
        else if (!fade && !animateFade)
        {
            animateFade = true;
            StartCoroutine(FadeOUT(fadeTime, 0f));
        }

        if (tint && animateTint)
        {
            animateTint = false;
            StartCoroutine(TintIN(fadeTime, color, 0f));
        }
        else if (!tint && !animateTint)
        {
            animateTint = true;
            StartCoroutine(TintOUT(fadeTime, color, 0f));
        }
        if (reset)
        {
            reset = false;
            Reset();
        }
        // Appear, disappear, recycling, crafting and burn set fade and animateFade to a pair that
        // the generic branch above leaves idle (false/true or true/false), so only the effect's
        // own delayed fade runs.
        if (cardAppear)
        {
            cardAppear = false;
            fade = false;
            animateFade = true;
            AppearEffect();
        }
        if (cardDisappear)
        {
            cardDisappear = false;
            fade = true;
            animateFade = false;          
            DisappearEffect();
        }
        if (cardRecycling)
        {
            cardRecycling = false;
            fade = true;
            animateFade = false;
            RecyclingEffect();
        }
        if (cardReveal)
        {
            cardReveal = false;
            fade = false;
            // Both false make the next Update start the generic FadeOUT, which stops the reveal's
            // delayed FadeIN, so the revealed card stays shown until it burns.
            animateFade = false;
            RevealByRarityEffect();
        }
        if (cardCrafting)
        {
            cardCrafting = false;
            fade = false;
            animateFade = true;
            CraftingEffect();
        }
        if (cardBurn)
        {
            cardBurn = false;
            fade = true;
            animateFade = false;
            BurnEffect();
        }
        MouseOverEffect();
    }

    /// <summary>
    /// Returns the card to alpha 1 and untinted, with both animate flags true so the generic
    /// branches stay idle. Clearing the direction flags makes running fade and tint loops stop at
    /// their next frame.
    /// </summary>
    private void Reset()
    {
        if (!targetCanvasGroup)
        {
            return;
        }
        fadeValue = 1f;
        tintValue = 0f;
        colorValue = new Color(1f,1f,1f,1f);
        targetCanvasGroup.alpha = 1f;
        fadingIN = false;
        fadingOUT = false;
        tintingIN = false;
        tintingOUT = false;
        fade = false;
        tint = false;
        animateFade = true;
        animateTint = true;
        cardMouseOver = false;
        DestroyNewMat();
    }

    /// <summary>
    /// Starts raising fadeValue after 0.5 s and spawns the particle at once; it uses the same
    /// prefab as DisappearEffect.
    /// </summary>
    private void AppearEffect()
    {
        //FadeOut endDisappear
        StartCoroutine(FadeOUT(0.5f, 0.5f));
        //Particles
        StartCoroutine(InstantiateFX(disappearParticle, 0f));
    }

    /// <summary>
    /// FadeIN only starts lowering fadeValue after 0.5 s, so the particle spawned now plays over a
    /// still visible card first.
    /// </summary>
    private void DisappearEffect()
    {
        //FadeIN
        StartCoroutine(FadeIN(0.5f, 0.5f));
        //Particles
        StartCoroutine(InstantiateFX(disappearParticle, 0f));
    }

    private void CraftingEffect()
    {
        //FadeOut endDisappear
        StartCoroutine(FadeOUT(0.5f, 0.5f));
        //Particles
        StartCoroutine(InstantiateFX(craftingParticle, 0f));
    }

    private void RecyclingEffect()
    {
        //FadeIN
        StartCoroutine(FadeIN(0.5f, 0.5f));
        //Particles
        StartCoroutine(InstantiateFX(recyclingParticle, 0f));
    }

    /// <summary>
    /// Burn waits 0.8 s before fading, longer than the 0.5 s the other effects use.
    /// </summary>
    private void BurnEffect()
    {
        //FadeIN
        StartCoroutine(FadeIN(0.5f, 0.8f));
        //Particles
        StartCoroutine(InstantiateFX(burnEffect, 0f));
    }

    /// <summary>
    /// Rarities without a case here, such as Gold, get the fade but no particle.
    /// </summary>
    private void RevealByRarityEffect()
    {
        //FadeIN
        StartCoroutine(FadeIN(0.5f, 0.5f));
        //Particles
        switch (rarity)
        {
            case CardRarity.Common:
                StartCoroutine(InstantiateFX(revealRarityParticle0, 0f));
                break;
            case CardRarity.Silver:
                StartCoroutine(InstantiateFX(revealRarityParticle1, 0f));
                break;
            case CardRarity.Infinite:
                StartCoroutine(InstantiateFX(revealRarityParticle2, 0f));
                break;
            case CardRarity.Krosmic:
                StartCoroutine(InstantiateFX(revealRarityParticle3, 0f));
                break;
        }
    }


    /// <summary>
    /// Runs every frame. It spawns a hover object only when hovered and none exists. Once that
    /// object destroys itself, Unity's null comparison makes mouseOverGameObject null again, so the
    /// next hover spawns a fresh one.
    /// </summary>
    private void MouseOverEffect()
    {
        if (cardMouseOver)
        {
            if (mouseOverGameObject == null)
            {
                // mouseOverEffect is the fallback for rarities not listed, such as Gold.
                GameObject go = mouseOverEffect;
                switch (rarity)
                {
                    case CardRarity.Common:
                        go = mouseOverEffect0;
                        break;
                    case CardRarity.Silver:
                        go = mouseOverEffect1;
                        break;
                    case CardRarity.Infinite:
                        go = mouseOverEffect2;
                        break;
                    case CardRarity.Krosmic:
                        go = mouseOverEffect3;
                        break;
                }

                mouseOverGameObject = Instantiate(go, m_target.transform.position, m_target.transform.rotation) as GameObject;
                mouseOverGameObject.transform.SetParent(m_target.transform);
                mouseOverGameObject.transform.localScale = Vector3.one;
                cardsEffectsMouseOver = mouseOverGameObject.GetComponent<CardsEffectsMouseOver>();
            }
        }

        // Pushed every frame, so the hover object sees the current state and fades itself out when
        // cardMouseOver turns false.
        if (cardsEffectsMouseOver != null )
        {
            cardsEffectsMouseOver.rarity = rarity;
            cardsEffectsMouseOver.cardMouseOver = cardMouseOver;
        }
    }

    /// <summary>
    /// Alpha follows fadeCurve at fadeValue. Example: time 0.5 at 60 frames per second removes
    /// about 0.033 a frame, so going from 1 to 0 takes about 30 frames. fadeValue can end slightly
    /// below 0, and the curve is evaluated there.
    /// </summary>
    private IEnumerator FadeIN(float time, float delay)
    {
        // Set before the delay, so an opposite fade started during the wait clears fadingIN and
        // this loop never runs.
        fadingIN = true;
        fadingOUT = false;
        yield return new WaitForSeconds(delay);
        WaitForEndOfFrame frame = new WaitForEndOfFrame();
        if (animate)
        {
            while (fadeValue > 0f && fadingIN)
            {
                fadeValue -= Time.deltaTime / time;
                targetCanvasGroup.alpha = fadeCurve.Evaluate(fadeValue);
                yield return frame;
            }
        }
        else
        {
            fadeValue = 0f;
            targetCanvasGroup.alpha = fadeValue;
        }
    }

    private IEnumerator FadeOUT(float time, float delay)
    {
        fadingIN = false;
        fadingOUT = true;
        yield return new WaitForSeconds(delay);
        WaitForEndOfFrame frame = new WaitForEndOfFrame();
        if (animate)
        {
            while (fadeValue < 1f && fadingOUT)
            {
                fadeValue += Time.deltaTime / time;
                targetCanvasGroup.alpha = fadeCurve.Evaluate(fadeValue);
                yield return frame;
            }
        }
        else
        {
            fadeValue = 1f;
            targetCanvasGroup.alpha = fadeValue;
        }
    }

    /// <summary>
    /// Needs originalMaterial, which Init takes from the first graphic. It lerps _Color from the
    /// original color toward col and drives _Desaturation with the same curve value.
    /// </summary>
    private IEnumerator TintIN(float time, Color col, float delay)
    {
        tintingIN = true;
        tintingOUT = false;
        yield return new WaitForSeconds(delay);
        // Clones the material once and swaps the clone onto every tinted graphic, so the shared
        // original is never altered.
        CreateNewMat();
        WaitForEndOfFrame frame = new WaitForEndOfFrame();
        Color origCol = originalMaterial.color;
        
        if (animate)
        {
            while (tintValue < 1f && tintingIN)
            {
                tintValue += Time.deltaTime / time;
                float tintEv = tintCurve.Evaluate(tintValue);
                colorValue = Color.Lerp(origCol, col, tintEv);
                newMaterial.SetColor("_Color", colorValue);
                newMaterial.SetFloat("_Desaturation", tintEv);
                yield return frame;
            }
        }
        else
        {
            tintValue = 1f;
            colorValue = col;
            newMaterial.SetColor("_Color", colorValue);
            newMaterial.SetFloat("_Desaturation", tintValue);
        }
    }

    private IEnumerator TintOUT(float time, Color col, float delay)
    {
        tintingIN = false;
        tintingOUT = true;
        // With no clone there is nothing tinted to fade back, so the delay and the loop are
        // skipped.
        if (newMaterial)
        {
            yield return new WaitForSeconds(delay);
            WaitForEndOfFrame frame = new WaitForEndOfFrame();
            Color origCol = originalMaterial.color;
            
            if (animate)
            {
                while (tintValue > 0f && tintingOUT)
                {
                    tintValue -= Time.deltaTime / time;
                    float tintEv = tintCurve.Evaluate(tintValue);
                    colorValue = Color.Lerp(origCol, col, tintEv);
                    newMaterial.SetColor("_Color", colorValue);
                    newMaterial.SetFloat("_Desaturation", tintEv);
                    yield return frame;
                }
            }
            else
            {
                tintValue = 0f;
                colorValue = origCol;
                newMaterial.SetColor("_Color", colorValue);
                newMaterial.SetFloat("_Desaturation", tintValue);
            }
        }
        // Skipped when the fade-out loop was cut short by a new TintIN, which keeps using
        // newMaterial.
        if (tintingOUT)
        {
            DestroyNewMat();
        }
    }

    /// <summary>
    /// Spawns FX at the target, parents it there at scale 100 and raises each child renderer's
    /// sortingOrder by m_sortingOrder; a renderer at 2 with m_sortingOrder 10 ends at 12.
    /// </summary>
    private IEnumerator InstantiateFX(GameObject FX, float delay)
    {
        yield return new WaitForSeconds(delay);
		GameObject go = Instantiate(FX, m_target.transform.position, m_target.transform.rotation) as GameObject;
		go.transform.SetParent(m_target.transform);
		go.transform.localScale = new Vector3(100,100,100);
		foreach (Renderer go2 in go.GetComponentsInChildren<Renderer>()) {
			go2.sortingOrder = go2.sortingOrder + m_sortingOrder;
		}
    }

    private void CreateNewMat()
    {
        if (newMaterial == null)
        {
            newMaterial = Object.Instantiate(originalMaterial);
            foreach (Graphic graphic in graphicsToTint)
            {
                graphic.material = newMaterial;
            }
        }
    }

    /// <summary>
    /// Puts originalMaterial back on every tinted graphic before destroying the clone, so no
    /// graphic keeps pointing at a destroyed material.
    /// </summary>
    private void DestroyNewMat()
    {
        if (newMaterial)
        {
            foreach (Graphic graphic in graphicsToTint)
            {
                graphic.material = originalMaterial;
            }
            Object.Destroy(newMaterial);
        }
    }

    [UsedImplicitly]
    private void OnDestroy()
    {
        DestroyNewMat();
    }

}
