using System;
using System.Collections.Generic;
using com.pelnerix.omg.data;

/// <summary>
/// Base of the tutorial menus (intro, tutorial menu). Init gives the player's tutorial step and
/// opens the screen; the close events run once the screen has closed.
/// </summary>
public abstract class AbstractTutoUI : AnimatedMenu
{
    public enum AnimationState
    {
        Stopped,
        Playing
    }

    private readonly List<Action> m_closeEvents = new List<Action>();

    protected TutorialStep m_step;

    public AnimationState CurrentAnimationState
    {
        get { return CurrentState == State.OPENING || CurrentState == State.CLOSING ? AnimationState.Playing : AnimationState.Stopped; }
    }

    public virtual void Init(TutorialStep step)
    {
        m_step = step;
        Open();
    }

    public void AddCloseEvent(Action onClose)
    {
        m_closeEvents.Add(onClose);
    }

    public void RemoveAllCloseEvent()
    {
        m_closeEvents.Clear();
    }

    public override void OnCloseAnimationComplete()
    {
        bool closing = CurrentState == State.CLOSING;
        base.OnCloseAnimationComplete();
        if (!closing)
        {
            return;
        }
        foreach (Action onClose in m_closeEvents.ToArray())
        {
            onClose();
        }
    }
}
