using JetBrains.Annotations;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Base of the reward panels shown by the reward screens. Each panel fills m_shortText and
/// m_longText in its setInfo; the page shows the long text when a panel is alone (FullText).
/// Open plays the "Open" animation and the open sound; the animation's end event calls
/// OnOpenAnimationEnd, and without an animation the end comes at once.
/// </summary>
public abstract class AbstractRewardUI : MonoBehaviour
{
    private static readonly int OpenHash = Animator.StringToHash("Open");
    private static readonly int CloseHash = Animator.StringToHash("Close");

    [SerializeField]
    protected Text m_text;

    [SerializeField]
    protected Animator m_animator;

    [SerializeField]
    protected CanvasGroup m_canvasGroup;

    [SerializeField]
    [HideInInspector]
    private UnityEvent OnOpenSound;

    protected string m_shortText;
    protected string m_longText;

    public bool Interactable
    {
        set
        {
            if (m_canvasGroup != null)
            {
                m_canvasGroup.interactable = value;
                m_canvasGroup.blocksRaycasts = value;
            }
        }
    }

    /// <summary>
    /// True shows the long text, false the short one.
    /// </summary>
    public bool FullText
    {
        set
        {
            if (m_text != null)
            {
                m_text.text = value ? m_longText : m_shortText;
            }
        }
    }

    private bool IsAnimated
    {
        get { return m_animator != null && m_animator.runtimeAnimatorController != null; }
    }

    public virtual void Open()
    {
        gameObject.SetActive(true);
        PlayOpenSound();
        if (IsAnimated)
        {
            m_animator.SetTrigger(OpenHash);
        }
        else
        {
            OnOpenAnimationEnd();
        }
    }

    public virtual void Close()
    {
        if (IsAnimated && gameObject.activeInHierarchy)
        {
            m_animator.SetTrigger(CloseHash);
        }
    }

    protected virtual void PlayOpenSound()
    {
        OnOpenSound.SafeInvoke();
    }

    /// <summary>
    /// Animation event at the end of the open animation.
    /// </summary>
    [UsedImplicitly]
    public void OnOpenAnimationEnd()
    {
        _OnOpenAnimationEnd();
    }

    protected virtual void _OnOpenAnimationEnd()
    {
    }
}
