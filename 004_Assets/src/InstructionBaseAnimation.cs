/*
 * Shared flow for instructions that play one animation. Subclasses supply the animated object,
 * plus the animation name with its loop and return-to-idle flags. PlayAnimation then plays it
 * according to the configured WaitMode. Execute warns and stops when either the object or the name
 * is missing. GetEndAction lets subclasses pass an end callback when the animation does not return
 * to idle.
 */
using com.pelnerix.omg.data;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Core.Graphics;
using System;
using System.Collections;
using System.Collections.Generic;

public abstract class InstructionBaseAnimation : BaseInstruction
{
    public enum WaitMode
    {
        DontWait = 0,
        WaitEnd = 1,
        WaitLabel = 2,
    }

    protected WaitMode m_wait;
    /// <summary>
    /// The label is read only in the WaitLabel branch. The attribute ties its editing to Wait
    /// compared against WaitLabel.
    /// </summary>
    [EditionHide("Wait", EditionHideComparator.NOTEQUAL, (int)WaitMode.WaitLabel)]
    protected string m_waitLabel;

    public WaitMode Wait
    {
        get
        {
            return m_wait;
        }
        set
        {
            m_wait = value;
        }
    }
    public string WaitLabel
    {
        get
        {
            return m_waitLabel;
        }
        set
        {
            m_waitLabel = value;
        }
    }

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        var animObject = GetAnimatedObject(sequence);
        if (animObject == null)
        {
            UnityEngine.Debug.LogWarning("InstructionBaseAnimation: Could not find animated object in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        bool loop;
        bool returnToIdle;
        var animation = GetAnimation(sequence, animObject, out loop, out returnToIdle);
        if (String.IsNullOrEmpty(animation))
        {
            UnityEngine.Debug.LogWarning("InstructionBaseAnimation: Coudl not find animation name in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        yield return PlayAnimation(animObject, animation, loop, returnToIdle);
    }

    protected IEnumerator PlayAnimation(AnimatedObject animObject, string animation, bool loop, bool returnToIdle)
    {
        // DontWait starts the animation without yielding on it, so this instruction does not wait.
        // WaitEnd yields until the animation completes, and WaitLabel yields until m_waitLabel is
        // reached.
        switch (m_wait)
        {
            case WaitMode.DontWait:
                // Return to idle takes priority over loop, so loop is considered only when
                // returnToIdle is false.
                if (returnToIdle)
                {
                    AnimatedObjectUtility.PlayAnimAndGotoIdle(animObject, animation);
                }
                else
                {
                    if (loop)
                        AnimatedObjectUtility.StartAnimAndLoop(animObject, animation);
                    else
						AnimatedObjectUtility.PlayAnimAndWaitForCompletion(animObject, animation, GetEndAction(animObject));
                }
                break;
            case WaitMode.WaitEnd:
                // In the waiting modes, returning to idle works by passing animObject.StartIdle as
                // the end action. Otherwise the subclass's GetEndAction is used, which is null by
                // default.
                if (returnToIdle)
                {
                    yield return AnimatedObjectUtility.PlayAnimAndWaitForCompletion(animObject, animation, animObject.StartIdle);
                }
                else
                {
					yield return AnimatedObjectUtility.PlayAnimAndWaitForCompletion(animObject, animation, GetEndAction(animObject));
                }
                break;
            case WaitMode.WaitLabel:
                if (returnToIdle)
                {
                    yield return AnimatedObjectUtility.PlayAnimAndWaitForLabel(animObject, animation, m_waitLabel, animObject.StartIdle);
                }
                else
                {
					yield return AnimatedObjectUtility.PlayAnimAndWaitForLabel(animObject, animation, m_waitLabel, GetEndAction(animObject));
                }
                break;
        }
    }

	protected virtual Func<bool> GetEndAction(AnimatedObject animatedObject)
	{
		return null;
	}

    /// <summary>
    /// Both results feed Execute: a null object, or a null or empty name, makes it warn and skip
    /// playback.
    /// </summary>
    protected abstract AnimatedObject GetAnimatedObject(ScriptSequenceInstance sequence);
    protected abstract string GetAnimation(ScriptSequenceInstance sequence, AnimatedObject animatedObject, out bool loop, out bool returnToIdle);
}
