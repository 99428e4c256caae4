/*
 * Gets an animated object from the configured target and gives the animation name and the loop and
 * return-to-idle flags to the InstructionBaseAnimation base. GetAnimatedObject gets a context
 * through GetContext for the target, then asks the target for its object. GetAnimation evaluates
 * the dynamic animation name against the running sequence.
 */
using Assets.Code.Core.Graphics;
using UnityEngine;

[EditionName("Play Animation")]
public class InstructionPlayAnimation : InstructionBaseAnimation
{
    protected DynamicString m_anim = new DynamicStringValue();
    protected bool m_loop = false;
    protected bool m_returnToIdle = true;
    protected BaseTarget m_target = new TargetScriptContext();

    #region Accessors

    public DynamicString Anim
    {
        get
        {
            return m_anim;
        }
        set
        {
            m_anim = value;
        }
    }

    public bool Loop
    {
        get
        {
            return m_loop;
        }
        set
        {
            m_loop = value;
        }
    }

    public bool ReturnToIdle
    {
        get
        {
            return m_returnToIdle;
        }
        set
        {
            m_returnToIdle = value;
        }
    }

    public BaseTarget Target
    {
        get
        {
            return m_target;
        }
        set
        {
            m_target = value;
        }
    }

    #endregion Accessors

    protected override AnimatedObject GetAnimatedObject(ScriptSequenceInstance sequence)
    {
        IScriptContext context = GetContext<IScriptContextWithTarget>(sequence, m_target);

        // The target must expose GetTarget. Otherwise a warning is logged and null is returned, so
        // the base has no object to animate.
        if (!(m_target is IBaseTargetWithTarget))
        {
            Debug.LogWarning("InstructionPlayAnimation: Target doesn't handle targets in sequence named '" + sequence.data.name + "'.");
            return null;
        }

        // The 'as' cast gives null, with no warning, when the resolved target is not an
        // AnimatedObject.
        return ((IBaseTargetWithTarget)m_target).GetTarget(context) as AnimatedObject;
    }

    protected override string GetAnimation(ScriptSequenceInstance sequence, AnimatedObject animatedObject, out bool loop, out bool returnToIdle)
    {
        loop = m_loop;
        returnToIdle = m_returnToIdle;
        // The name is evaluated on each call, so a dynamic value can differ between sequences.
        return m_anim.GetValue(sequence);
    }
}
