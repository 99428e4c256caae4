/*
 * Shows a large preview of one god. Its prefab is instanced under m_alliedDummy and the background
 * and glow are tinted, all greyed out when the god is not available. setInfo starts a loading
 * coroutine on GameSingleton that replaces the previous instance and then calls back. BeforeSwitch
 * and Switch play Animator states that animate the three fade fields, which are pushed into the
 * materials after each animation update.
 */
using System.Collections;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;
using Pelnerix.Framework.Helpers.Extensions;
using System;

public class GodPreview : MonoBehaviour, IAssetBundleLoaderUI
{
    [SerializeField]
    private Transform m_alliedDummy;

    [SerializeField]
    private SpriteRenderer m_backgroundSprite;

    [SerializeField]
    private SpriteRenderer m_godGlow;

    [SerializeField]
    private Material m_grayScaleMaterial;

    [SerializeField]
    private Color m_grayScaleBgColor;

    [SerializeField]
    private Color m_grayScaleGlowColor;

    /// <summary>
    /// Multiplies both the tint and the god alpha, so 0 hides both whatever the other two factors
    /// are.
    /// </summary>
    [Range(0, 1)]
    [SerializeField]
    protected float m_globalFadeFactor;

    [SerializeField]
    [Range(0, 1)]
    protected float m_tintFactor;

    [Range(0, 1)]
    [SerializeField]
    protected float m_godAlphaFactor;

    /// <summary>
    /// Renderer of the current preview instance. It stays null until a prefab has been instanced,
    /// and setGodAlpha skips until then.
    /// </summary>
    private SpriteRenderer m_godSpriteRenderer;

    private God m_god;
    private Coroutine m_setInfoCoroutine;

    private Animator m_animator;

    [HideInInspector]
    public UnityEvent GodSwitchSound;

    private Animator Animator
    {
        get
        {
            if (m_animator == null)
            {
                m_animator = GetComponent<Animator>();
            }

            return m_animator;
        }
    }

    public bool IsLoadingAssets()
    {
        return (m_setInfoCoroutine != null);
    }

    /// <summary>
    /// Always the opposite of IsLoadingAssets.
    /// </summary>
    public bool IsLoaded
    {
        get
        {
            return m_setInfoCoroutine == null;
        }
    }

    private void Awake()
    {
        // Removes any preview already placed under the dummy, so only loaded gods are shown.
        if (m_alliedDummy.childCount > 0)
        {
            Destroy(m_alliedDummy.GetChild(0).gameObject);
        }
    }

    private void OnDestroy()
    {
        if (m_setInfoCoroutine != null)
        {
            GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
            m_setInfoCoroutine = null;
        }
    }

    public void setInfo(God god, bool available, Action OnFinished)
    {
        // Asking again for the god already shown skips loading but still calls OnFinished, so
        // callers can wait on it either way.
        if (god == m_god)
        {
            OnFinished.SafeInvoke();
            return;
        }
        // A load still running for another god is stopped so its callback cannot add a second
        // instance or call OnFinished for a god no longer wanted.
        if (m_setInfoCoroutine != null)
        {
            GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
            m_setInfoCoroutine = null;
        }

        m_god = god;
        m_setInfoCoroutine = GameSingleton.Instance.StartCoroutine(setInfoCoroutine(god, available, OnFinished));
    }

    private IEnumerator setInfoCoroutine(God god, bool available, Action OnFinished)
    {
        if (m_alliedDummy.childCount > 0)
        {
            // Destroy is deferred to the end of the frame, so the old instance can still be
            // visible while the new prefab loads.
            Destroy(m_alliedDummy.GetChild(0).gameObject);
        }
        GodDataUI godData = GameSingleton.Instance.GodUIAssetDictionnary[god];
        yield return godData.LoadDeckSelectionPreviewGod(delegate (GameObject prefab)
        {
            setPreviewGod(prefab, available);
        });

        // Unavailable gods get the fixed grey background and glow colours instead of the god's
        // own.
        m_backgroundSprite.material.SetColor("_GodColor", available ? godData.SelectionColor : m_grayScaleBgColor);
        m_godGlow.color = available ? godData.SelectionSecondaryColor : m_grayScaleGlowColor;

        m_setInfoCoroutine = null;
        OnFinished.SafeInvoke();
    }

    private void setPreviewGod(GameObject godPrefab, bool available)
    {
        if (godPrefab != null && m_alliedDummy != null)
        {
            var godInstance = Instantiate<GameObject>(godPrefab);
            godInstance.transform.SetParent(m_alliedDummy, false);

            m_godSpriteRenderer = godInstance.GetComponentInChildren<SpriteRenderer>();
            // Each instance gets its own copy of the grey material, so setting _factor (0 for
            // available, 1 for not) changes only this preview.
            m_godSpriteRenderer.material = new Material(m_grayScaleMaterial);
            m_godSpriteRenderer.material.SetFloat("_factor", available ? 0 : 1);

            // Starts invisible; the animated alpha fades it in through setGodAlpha.
            m_godSpriteRenderer.WithAlpha(0);
        }
    }

    public void BeforeSwitch()
    {
        Animator.Play("BeforeSwitch", 0, 0f);
    }

    public void Switch()
    {
        Animator.Play("Switch", 0, 0f);

        GodSwitchSound.SafeInvoke();
    }

    /// <summary>
    /// Unity calls this after the Animator writes animated fields, so the factors reach the
    /// materials each time.
    /// </summary>
    void OnDidApplyAnimationProperties()
    {
        setGodTint();
        setGodAlpha();
    }

    void setGodTint()
    {
        // For example, a global fade of 0.5 and a tint of 0.8 give 0.4, used both as _TintFactor
        // and as the glow alpha.
        var tintFactor = m_globalFadeFactor * m_tintFactor;
        m_backgroundSprite.material.SetFloat("_TintFactor", tintFactor);
        m_godGlow.material.SetColor("_Color", new Color(1f, 1f, 1f, tintFactor));
    }

    void setGodAlpha()
    {
        if (m_godSpriteRenderer == null)
            return;

        var alpha = m_globalFadeFactor * m_godAlphaFactor;
        m_godSpriteRenderer.WithAlpha(alpha);
    }

}
