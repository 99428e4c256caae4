/*
 * Changes a summon's ColorModifier to a configured color, instantly or through a tween. Execute
 * requires a target able to resolve an object, resolves it with an iso-object context and checks
 * that it is a SummonController, logging a warning and ending on any failure. With a positive
 * duration, a LeanTween value tween runs from the current ColorModifier to the target color and
 * the instruction yields each frame until the tween ends; otherwise the color is set directly.
 */
using System.Collections;
using UnityEngine;

[EditionName("Set Summon Color")]
public class InstructionSetSummonColor : BaseInstruction
{
    #region Protected Fields

    protected Color m_color;
    protected float m_duration;
    /// <summary>
    /// Must implement IBaseTargetWithTarget, which GetTarget casts to without checking.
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
            Debug.LogWarning("InstructionSetSummonColor: Target doesn't handle targets in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        MonoBehaviour target = GetTarget(sequence);
        if (null == target)
        {
            Debug.LogWarning("InstructionSetSummonColor: Could not find a context with a target in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        SummonController summon = target as SummonController;
        if (null == summon)
        {
            Debug.LogWarning("InstructionSetSummonColor: Context in sequence named '" + sequence.data.name + "' doesn't target a Summon.");
            yield break;
        }

        if (m_duration > 0)
        {
            // Tweens from the summon's current color, so an interrupted or chained change
            // continues from its present value.
            LTDescr lt = LeanTween.value(summon.gameObject, (c) => { summon.ColorModifier = c; }, summon.ColorModifier, m_color, m_duration);
            // Keeps the sequence waiting, frame by frame, until LeanTween reports the tween
            // finished.
            while (LeanTween.isTweening(lt.id))
            {
                yield return null;
            }
        }
        else
        {
            summon.ColorModifier = m_color;
        }
    }

    #endregion Public Methods

    #region Protected Methods

    protected MonoBehaviour GetTarget(ScriptSequenceInstance sequence)
    {
        // Unlike the Dofus color instruction, the context is resolved with the iso-object context
        // type.
        IScriptContext context = GetContext<IScriptContextWithIsoObject>(sequence, m_target);
        return ((IBaseTargetWithTarget)m_target).GetTarget(context);
    }

    #endregion Protected Methods
}
