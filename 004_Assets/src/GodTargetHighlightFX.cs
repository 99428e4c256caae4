/*
 * Shows a target highlight that runs a looping effect while active and bursts a one-shot effect
 * for each card played during that time. Activate subscribes to the game singleton's card-played
 * event and starts the loop, which is the particle system or, when there is none, a fade-in of the
 * mobile image. Deactivate stops the loop at once and, from a coroutine, unsubscribes and clears
 * m_activated one frame later. An Activate call while that coroutine is pending cancels it, so the
 * subscription and m_activated stay set throughout.
 */
using System.Collections;
using Assets.Code.Core.Graphics;
using UnityEngine;
using UnityEngine.UI;

public class GodTargetHighlightFX : MonoBehaviour
{
    [SerializeField]
    protected ParticleSystem m_loop;
    [SerializeField]
    protected Image m_loopMobile;
    [SerializeField]
    protected ParticleSystem m_onPlay;

    /// <summary>
    /// True from Activate until the deactivation coroutine ends; it gates adding and removing the
    /// card-played handler so each happens once.
    /// </summary>
    protected bool m_activated;
    protected Coroutine m_deactivation;
    protected ParticleSystem[] m_onPlayParticleSystems;

    protected void Awake()
    {
        // Cached once so SetColor and WaitForFXEnd reach every nested burst system without
        // searching again; the burst then starts hidden.
        m_onPlayParticleSystems = m_onPlay.GetComponentsInChildren<ParticleSystem>();
        m_onPlay.gameObject.SetActive(false);
        if (null != m_loopMobile)
        {
            m_loopMobile.enabled = true;
            // Enabled but instantly at zero alpha, so PlayLoop and Deactivation only cross-fade
            // the alpha and never toggle the component.
            m_loopMobile.CrossFadeAlpha(0f, 0f, true);
        }
    }

    protected void OnDestroy()
    {
        if (m_activated)
        {
            GameSingleton.Instance.OnCardPlayed -= OnCardPlayed;
        }
    }

    public void Activate()
    {
        bool wasActivated = m_activated;
        if (!m_activated)
        {
            GameSingleton.Instance.OnCardPlayed += OnCardPlayed;

            m_onPlay.gameObject.SetActive(false);
            PlayLoop();

            m_activated = true;
        }

        // Activating during a pending deactivation cancels it and restarts the loop. The handler
        // stays subscribed.
        if (null != m_deactivation)
        {
            StopCoroutine(m_deactivation);
            m_deactivation = null;
            // The pending deactivation has already stopped or faded out the loop, so it must
            // restart here; on a fresh activation PlayLoop already ran above.
            if (wasActivated)
            {
                PlayLoop();
            }
        }
    }

    private void PlayLoop()
    {
        if (m_loop != null)
        {
            m_loop.Play();
        }
        else if (null != m_loopMobile)
        {
            m_loopMobile.CrossFadeAlpha(1f, 0.2f, false);
        }
    }

    public void Deactivate()
    {
        if (m_activated && null == m_deactivation)
        {
            // Does nothing when inactive or when a deactivation is already pending, so repeated
            // calls start a single coroutine.
            m_deactivation = StartCoroutine(Deactivation());
        }
    }

    protected IEnumerator Deactivation()
    {
        if (m_loop != null)
        {
            m_loop.Stop();
        }
        else if (null != m_loopMobile)
        {
            m_loopMobile.CrossFadeAlpha(0f, 0.2f, false);
        }

        // wait for end of frame to avoid GUI camera clean 
        // that can cause a drawcall display issue, sometime...
        yield return new WaitForEndOfFrame();
        GameSingleton.Instance.OnCardPlayed -= OnCardPlayed;
        m_activated = false;
    }

    public void SetColor(Color color)
    {
        // Tints the Image on this GameObject and the start color of every burst system; the loop
        // particle system keeps its own color.
        GetComponent<Image>().color = color;
        foreach (ParticleSystem particleSystem in m_onPlayParticleSystems)
        {
            particleSystem.startColor = color;
        }
    }

    protected void OnCardPlayed(CardView cardView)
    {
        m_onPlay.gameObject.SetActive(true);
        m_onPlay.Play();
        // Each played card starts its own waiter, and the burst stays shown while any waiter still
        // finds a live system.
        StartCoroutine(WaitForFXEnd());
    }

    protected IEnumerator WaitForFXEnd()
    {
        int particleSystemCount = m_onPlayParticleSystems.Length;
        bool isAlive;
        do
        {
            // Yields before the first check so the burst has a frame to emit; IsAlive(true) also
            // counts child systems, and the first frame with none alive ends the loop.
            yield return null;

            isAlive = false;
            for (int i = 0; i < particleSystemCount; ++i)
            {
                if (m_onPlayParticleSystems[i].IsAlive(true))
                {
                    isAlive = true;
                    break;
                }
            }
        } while (isAlive);

        m_onPlay.gameObject.SetActive(false);
    }
}
