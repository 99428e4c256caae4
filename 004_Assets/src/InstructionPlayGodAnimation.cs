/*
 * Plays an animation on a GodView and can chain a looping animation afterwards. It does nothing
 * when the mobile UI is in use. It reuses the target-based flow of InstructionPlayAnimation, but
 * it resolves a god-view context and rejects any target that is not a GodView. The static
 * PlayAnimation lets code outside a script sequence play a god animation directly.
 */
using Assets.Code.Core.Graphics;
using System;
using System.Collections;
using UnityEngine;

[EditionName("Play God Animation")]
public class InstructionPlayGodAnimation : InstructionPlayAnimation
{
    protected string m_loopAnimation = null;

    #region Accessors

    public string LoopAnimation
    {
        get
        {
            return m_loopAnimation;
        }
        set
        {
            m_loopAnimation = value;
        }
    }

    #endregion Accessors

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        // Mobile UI is checked here to skip the whole base flow, and again in GetAnimatedObject
        // for callers that reach it directly.
        if (PlayerPreferences.UseMobileUI)
        {
            yield break;
        }

        yield return base.Execute(sequence);
    }

    protected override AnimatedObject GetAnimatedObject(ScriptSequenceInstance sequence)
    {
        if (PlayerPreferences.UseMobileUI)
        {
            return null;
        }

        IScriptContext context = GetContext<IScriptContextWithGodView>(sequence, m_target);
        if(context == null)
        {
            return null;
        }

        if (!(m_target is IBaseTargetWithTarget))
        {
            Debug.LogWarning("InstructionPlayGodAnimation: Target doesn't handle targets in sequence named '" + sequence.data.name + "'.");
            return null;
        }

        // A target that is not a GodView becomes null here and is reported below.
        GodView godView = ((IBaseTargetWithTarget)m_target).GetTarget(context) as GodView;
        if(null == godView)
        {
            Debug.LogWarning("InstructionPlayGodAnimation: Context's target is not a GodView in sequence named '" + sequence.data.name + ".");
            return null;
        }
        return godView;
    }

    protected override Func<bool> GetEndAction(AnimatedObject animatedObject)
    {
        // The delegate starts m_loopAnimation on the same object with true as the second argument;
        // when it is invoked is up to the base class.
        return () => { return animatedObject.StartAnim(m_loopAnimation, true); };
    }

    public static IEnumerator PlayAnimation(GodView godView, string animation, string loopAnimation = null)
    {
        var playAnimInstruction = new InstructionPlayGodAnimation();
        playAnimInstruction.LoopAnimation = loopAnimation;
        // A non-empty loopAnimation gives waitEnd false, so the third argument is true and the
        // fourth false. A null or empty loopAnimation gives the reverse.
        bool waitEnd = string.IsNullOrEmpty(loopAnimation);
        return playAnimInstruction.PlayAnimation(godView, animation, !waitEnd, waitEnd);
    }
}
