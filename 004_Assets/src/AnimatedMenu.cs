using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A menu that opens and closes through its Animator ("Open" bool). The animation reports its ends
/// through OnOpenAnimationComplete and OnCloseAnimationComplete (animation event or
/// AnimatedMenuOnCloseComplete); without an animator controller both ends come at once. A closed
/// menu is deactivated.
/// </summary>
public class AnimatedMenu : MonoBehaviourUI
{
    public enum State
    {
        CLOSED,
        OPENING,
        IDLE,
        CLOSING
    }

    protected Animator m_animator;
    private State m_state = State.CLOSED;

    public event Action OnOpen;
    public event Action OnOpenComplete;
    public event Action OnClose;
    public event Action OnCloseComplete;

    public State CurrentState
    {
        get { return m_state; }
    }

    /// <summary>
    /// True from Open until Close, animations included.
    /// </summary>
    public bool IsOpen
    {
        get { return m_state == State.OPENING || m_state == State.IDLE; }
    }

    public virtual bool hasFinishedOpening
    {
        get { return m_state == State.IDLE; }
    }

    public Animator Animator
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

    private bool IsAnimated
    {
        get { return Animator != null && Animator.runtimeAnimatorController != null; }
    }

    protected virtual void Awake()
    {
        m_animator = GetComponent<Animator>();
    }

    protected virtual void OnEnable()
    {
    }

    protected virtual void OnDisable()
    {
    }

    public virtual void Open()
    {
        gameObject.SetActive(true);
        m_state = State.OPENING;
        if (OnOpen != null)
        {
            OnOpen();
        }

        // an animator without controller still takes the bool, by name (its clip's events may follow)
        if (Animator != null)
        {
            Animator.SetBool("Open", true);
        }
        if (!IsAnimated)
        {
            OnOpenAnimationComplete();
        }
    }

    public virtual void Close()
    {
        m_state = State.CLOSING;
        if (OnClose != null)
        {
            OnClose();
        }

        if (IsAnimated && gameObject.activeInHierarchy)
        {
            Animator.SetBool("Open", false);
        }
        else
        {
            OnCloseAnimationComplete();
        }
    }

    public virtual IEnumerator OpenCoroutine()
    {
        Open();
        while (m_state == State.OPENING)
        {
            yield return null;
        }
    }

    public virtual IEnumerator CloseCoroutine()
    {
        Close();
        while (m_state == State.CLOSING)
        {
            yield return null;
        }
    }

    public virtual void OnOpenAnimationComplete()
    {
        // A Close during the open animation wins.
        if (m_state != State.OPENING)
        {
            return;
        }

        m_state = State.IDLE;
        if (OnOpenComplete != null)
        {
            OnOpenComplete();
        }
    }

    public virtual void OnCloseAnimationComplete()
    {
        if (m_state != State.CLOSING)
        {
            return;
        }

        m_state = State.CLOSED;
        gameObject.SetActive(false);
        if (OnCloseComplete != null)
        {
            OnCloseComplete();
        }
    }
}
