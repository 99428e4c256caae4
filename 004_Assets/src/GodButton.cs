/*
 * Drives one entry in a god selection list. Playable, unlockable and waiting-to-unlock gods show a
 * toggle, and locked gods show a separate disabled button instead. A caller assigns the god with
 * setInfo, which loads its picture in a coroutine run on GameSingleton, and moves the entry
 * through the State values with setState. Entering WAITUNLOCK spawns a waiting effect and holds
 * back graphic refreshes until validateUnlock swaps it for the unlock effect and raises
 * OnValidateGodFinished. Toggle changes reach listeners through OnValueChanged.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class GodButton : MonoBehaviour, IAssetBundleLoaderUI
{
    [SerializeField]
    private ToggleAnimated m_enableToggleAnimated;
    
    [SerializeField]
    private Button m_disableButton;

    [SerializeField]
    private Image m_godPicto;

    [SerializeField]
    private GameObject m_unlockWaitFXPrefab;

    [SerializeField]
    private GameObject m_unlockFXPrefab;

    [SerializeField]
    private Material m_grayscaleMaterial;

    /// <summary>
    /// Raised by delayFxUnlock 1.5 seconds after the unlock effect is spawned and the graphics are
    /// refreshed.
    /// </summary>
    public event Action OnValidateGodFinished;

    public enum Mode
    {
        God,
        DeckPreco
    }

    /// <summary>
    /// Chooses the asset type setInfo loads: DeckPreco loads the DeckSelection asset, God loads the
    /// GodSelection asset.
    /// </summary>
    [SerializeField, Header("Mode")]
    private Mode m_mode = Mode.God;

    public enum State
    {
        NONE,
        PLAYABLE,
        UNLOCKABLE,
        WAITUNLOCK,
        LOCKED
    }

    public State CurrentState
    {
        get
        {
            return m_state;
        }
    }

    public bool Selected
    {
        get
        {
            return m_enableToggleAnimated.isOn;
        }

        set
        {
            m_enableToggleAnimated.isOn = value;
        }
    }

    /// <summary>
    /// Sets the animator flag, then asks the toggle to refresh its animator state so the change is
    /// applied.
    /// </summary>
    public bool HighlightedToFocus
    {
        set
        {
            m_enableToggleAnimated.animator.SetBool("HighlightedToFocus", value);
            m_enableToggleAnimated.UpdateAnimatorState(false);
        }
    }

    [SerializeField, Header("Anim")]
    private RectTransform m_scaleDummy;

    public God God
    {
        get
        {
            return m_god;
        }
    }

    public ToggleGroup ToggleGroup
    {
        set
        {
            m_enableToggleAnimated.group = value;
        }
    }

    public RectTransform ScaleDummy
    {
        get
        {
            return m_scaleDummy;
        }
    }

    /// <summary>
    /// Handle of the picture-loading coroutine on GameSingleton. It is non-null from setInfo until
    /// the sprite callback clears it, which is what IsLoadingAssets reports.
    /// </summary>
    private Coroutine m_setInfoCoroutine;

    private God m_god;

    private State m_state = State.NONE;

    private GameObject m_runningUnlockFx = null;

    /// <summary>
    /// Set when WAITUNLOCK is drawn and cleared in delayFxUnlock. While it is set, setState only
    /// records the new state, and the graphics catch up after the unlock effect.
    /// </summary>
    private bool m_waitUnlockValidation = false;

    public bool IsLoadingAssets()
    {
        return m_setInfoCoroutine != null;
    }

    // Use this for initialization
    void Start()
    {
        setState(m_state);
        // The bool from the toggle is passed unchanged to whoever has assigned OnValueChanged,
        // such as GodSelection.
        m_enableToggleAnimated.OnToggleReallyChanged.AddListener(value => { OnValueChanged.SafeInvoke(value); });
    }

    private void OnDestroy()
    {
        // The load runs on GameSingleton rather than this object, so Unity would not stop it when
        // this button is destroyed, and its callback would then touch a destroyed Image.
        if (m_setInfoCoroutine != null)
        {
            GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
        }
    }

    /// <summary>
    /// Setting the current state again does nothing, so effects such as the WAITUNLOCK spawn happen
    /// once per change.
    /// </summary>
    public void setState(State state, bool force = false)
    {
        if (state == m_state)
            return;
        m_state = state;

        if (!m_waitUnlockValidation)
            updateGraphic();
    }

    /// <summary>
    /// NONE matches no case and leaves the objects as they are.
    /// </summary>
    private void updateGraphic()
    {
        switch (m_state)
        {
            case State.PLAYABLE:
                {
                    m_enableToggleAnimated.gameObject.SetActive(true);
                    m_enableToggleAnimated.UpdateAnimatorState(false);
                    m_disableButton.gameObject.SetActive(false);
                    break;
                }

            case State.UNLOCKABLE:
                {
                    m_enableToggleAnimated.gameObject.SetActive(true);
                    m_enableToggleAnimated.UpdateAnimatorState(false);
                    m_disableButton.gameObject.SetActive(false);
                    break;
                }

            case State.WAITUNLOCK:
                {
                    m_enableToggleAnimated.gameObject.SetActive(true);
                    m_enableToggleAnimated.UpdateAnimatorState(false);
                    m_disableButton.gameObject.SetActive(false);
                    m_waitUnlockValidation = true;
                    if (m_unlockFXPrefab != null)
                    {
                        m_runningUnlockFx = Instantiate(m_unlockWaitFXPrefab);
                        m_runningUnlockFx.transform.SetParent(transform, false);
                    }

                    break;
                }

            case State.LOCKED:
                {
                    m_enableToggleAnimated.gameObject.SetActive(false);
                    m_disableButton.gameObject.SetActive(true);
                    break;
                }
        }
    }

    /// <summary>
    /// Waits out the rest of the first second of the waiting effect. For example, if its particle
    /// system has played 0.3 s, the swap happens 0.7 s later. At 1 s or more, the delay is not
    /// positive and the swap is immediate.
    /// </summary>
    public void validateUnlock()
    {
        if (m_runningUnlockFx != null)
        {
            var duration = m_runningUnlockFx.GetComponent<ParticleSystem>().time;
            StartCoroutine(delayFxUnlock(1 - duration));
        } else
        {
            StartCoroutine(delayFxUnlock(0));
        }
    }

    /// <summary>
    /// Runs on this MonoBehaviour, so it stops if the button is disabled or destroyed.
    /// </summary>
    IEnumerator delayFxUnlock(float delay)
    {
        if (delay > 0)
            yield return new WaitForSeconds(delay);
        Destroy(m_runningUnlockFx);
        m_runningUnlockFx = null;
        var fx = Instantiate(m_unlockFXPrefab);
        fx.transform.SetParent(transform, false);

        // Clearing the flag before updateGraphic lets the state set during the wait finally be
        // drawn.
        m_waitUnlockValidation = false;
        updateGraphic();
        yield return new WaitForSeconds(1.5f);

        OnValidateGodFinished.SafeInvoke();
    }

    /// <summary>
    /// Any load still running for an earlier god is stopped first, so its late callback cannot
    /// overwrite this god's sprite.
    /// </summary>
    public void setInfo(God god)
    {
        m_god = god;
        if (m_setInfoCoroutine != null)
        {
            GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
        }
        m_setInfoCoroutine = GameSingleton.Instance.StartCoroutine(
            GameSingleton.Instance.GodUIAssetDictionnary.Load(god, m_mode == Mode.DeckPreco ? GodCommonUIAssetType.DeckSelection : GodCommonUIAssetType.GodSelection,
                delegate (Sprite sprite)
                {
                    m_godPicto.sprite = sprite;
                    m_setInfoCoroutine = null;
                }
            )
        );

        var c = m_godPicto.color;
        c.r = m_state != State.PLAYABLE ? 1 : 0;
        m_godPicto.color = c;
    }

    public Action<bool> OnValueChanged;
}
