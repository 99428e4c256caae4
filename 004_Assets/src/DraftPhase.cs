/*
 * One phase entry in the draft progression. It keeps interactable and activated flags, copies
 * activated into the animator, and passes fight result display and animation to its result
 * children by index. Hover scaling and clicks respond only while the phase is interactable and not
 * activated. Awake forces the locked state. Unlock triggers the animator and sets interactable
 * only after the Interactable state is reached.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using Pelnerix.Framework.Helpers.Extensions;

public class DraftPhase : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler {
    [SerializeField]
    protected Animator m_animator;
    [SerializeField]
    protected Transform m_arrowReference;
    [SerializeField]
    protected DraftPhaseFightResult[] m_fightResults;

    [Header("Tweens")]
    [SerializeField]
    protected Vector3 m_hoverScale;
    [SerializeField]
    protected float m_hoverScaleDuration;

    [HideInInspector]
    public UnityEvent OnOverSound;
    [HideInInspector]
    public UnityEvent OnClickSound;

    public System.Action<DraftPhase> OnClick;

    protected bool m_interactable;
    protected bool m_activated;

    public bool interactable { get { return m_interactable; } }
    public bool activated {
        get { return m_activated; }
        set
        {
            // The animator is touched only when the value really changes.
            if (value != m_activated)
            {
                m_activated = value;
                m_animator.SetBool("Activated", value);
            }
        }
    }
    /// <summary>
    /// Arrow height in the parent's space: the phase's local y plus the arrow anchor's local y
    /// inside it.
    /// </summary>
    public float arrowPosition { get { return transform.localPosition.y + m_arrowReference.localPosition.y; } }

    public void ForceState(bool isActivated, bool isInteractable)
    {
        // Not interactable always shows Locked, whatever the activated flag; otherwise activated
        // picks Activated and the rest pick Interactable.
        string state = isInteractable ? (isActivated ? "Activated" : "Interactable") : "Locked";
        m_animator.Play(state, 0, 0);
        m_animator.SetBool("Activated", isActivated);
        m_activated = isActivated;
        m_interactable = isInteractable;
    }

    public void SetFightResult(int index, bool win)
    {
        // The index must be within m_fightResults.
        m_fightResults[index].SetResult(win);
    }

    public IEnumerator AnimateFightResult(int index, bool win)
    {
        return m_fightResults[index].AnimateResult(win);
    }

    public IEnumerator Unlock()
    {
        m_animator.SetTrigger("Unlock");

        int interactableNameHash = Animator.StringToHash("Interactable");

        WaitForEndOfFrame waitEOF = new WaitForEndOfFrame();
        AnimatorStateInfo currentState;
        // Yields at least one frame and polls until the Interactable state is current; if that
        // state is never reached, the coroutine never finishes.
        do
        {
            currentState = m_animator.GetCurrentAnimatorStateInfo(0);
            yield return waitEOF;
        }
        while (currentState.shortNameHash != interactableNameHash);

        m_interactable = true;
    }

    void Awake()
    {
        ForceState(false, false);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (m_interactable && !m_activated)
        {
            // Cancels the running scale tween so enter and exit tweens don't stack.
            LeanTween.cancel(gameObject);
            LeanTween.scale(gameObject, m_hoverScale, m_hoverScaleDuration);
            OnOverSound.SafeInvoke();
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (m_interactable && !m_activated)
        {
            LeanTween.cancel(gameObject);
            LeanTween.scale(gameObject, Vector3.one, m_hoverScaleDuration);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // An activated or locked phase ignores clicks and plays no click sound.
        if (m_interactable && !m_activated)
        {
            OnClickSound.SafeInvoke();
            OnClick.SafeInvoke(this);
        }
    }
}
