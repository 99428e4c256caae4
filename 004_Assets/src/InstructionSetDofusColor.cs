/*
 * Changes a Dofus view's ColorModifier to a configured color, either at once or by tweening over a
 * duration. Execute requires a target able to resolve a target object, resolves it through
 * GetTarget and checks that it is a DofusView, warning and ending if any step fails. A positive
 * duration starts a LeanTween value tween from the current ColorModifier to the configured color
 * and yields each frame until that tween stops; otherwise the color is assigned directly.
 */
using System.Collections;
using UnityEngine;

[EditionName("Set Dofus Color")]
public class InstructionSetDofusColor : BaseInstruction
{
    #region Protected Fields

    protected Color m_color;
    protected float m_duration;
    /// <summary>
    /// Must implement IBaseTargetWithTarget, since GetTarget casts it unconditionally; Execute
    /// checks this first.
    /// </summary>
    protected BaseTarget m_target = new TargetScriptContext();

    #endregion Protected Fields

    #region Public Properties

    public Color Color
    {
        get { return m_color; }
        set { m_color = value; }
    }

    public float Duration
    {
        get { return m_duration; }
        set { m_duration = value; }
    }

    public BaseTarget Target
    {
        get { return m_target; }
        set { m_target = value; }
    }

    #endregion Public Properties

    #region Public Methods

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        if (!(m_target is IBaseTargetWithTarget))
        {
            Debug.LogWarning("InstructionSetDofusColor: Target doesn't handle targets in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        MonoBehaviour target = GetTarget(sequence);
        if (null == target)
        {
            Debug.LogWarning("InstructionSetDofusColor: Could not find a context with a target in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        DofusView dofus = target as DofusView;
        if (null == dofus)
        {
            Debug.LogWarning("InstructionSetDofusColor: Context in sequence named '" + sequence.data.name + "' doesn't target a Dofus.");
            yield break;
        }

        if (m_duration > 0)
        {
            // The tween starts from the view's current ColorModifier, so successive color
            // instructions blend from wherever the last one left the color.
            LTDescr lt = LeanTween.value(dofus.gameObject, (c) => { dofus.ColorModifier = c; }, dofus.ColorModifier, m_color, m_duration);
            // Polled once per frame so the sequence does not continue until the tween is no longer
            // running.
            while (LeanTween.isTweening(lt.id))
            {
                yield return null;
            }
        }
        else
        {
            // A duration of zero or less applies the color instantly.
            dofus.ColorModifier = m_color;
        }
    }

    #endregion Public Methods

    #region Protected Methods

    /// <summary>
    /// Resolves the context with the target-cell context type and asks the target for the object it
    /// designates.
    /// </summary>
    protected MonoBehaviour GetTarget(ScriptSequenceInstance sequence)
    {
        IScriptContext context = GetContext<IScriptContextWithTargetCell>(sequence, m_target);
        return ((IBaseTargetWithTarget)m_target).GetTarget(context);
    }

    #endregion Protected Methods
}
