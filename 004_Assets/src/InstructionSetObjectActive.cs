/*
 * Activates or deactivates the GameObject of the object the sequence's target resolves to. Execute
 * requires a target implementing IBaseTargetWithTarget, resolves the object through GetTarget with
 * a target-cell context, and logs a warning and ends when either step fails; otherwise it applies
 * the configured flag in the same frame.
 */
using System.Collections;
using UnityEngine;

[EditionName("Set Object Active")]
public class InstructionSetObjectActive : BaseInstruction
{
    #region Protected Fields

    protected bool m_active;
    /// <summary>
    /// Must implement IBaseTargetWithTarget because GetTarget casts it without checking.
    /// </summary>
    protected BaseTarget m_target = new TargetScriptContext();

    #endregion Protected Fields

    #region Public Properties

    public bool Active
    {
        get { return m_active; }
        set { m_active = value; }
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
            Debug.LogWarning("InstructionSetObjectActive: Target doesn't handle targets in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        MonoBehaviour target = GetTarget(sequence);
        if (null == target)
        {
            Debug.LogWarning("InstructionSetObjectActive: Could not find a context with a target in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // Acts on the whole GameObject of the resolved component.
        target.gameObject.SetActive(m_active);
    }

    #endregion Public Methods

    #region Protected Methods

    protected MonoBehaviour GetTarget(ScriptSequenceInstance sequence)
    {
        IScriptContext context = GetContext<IScriptContextWithTargetCell>(sequence, m_target);
        return ((IBaseTargetWithTarget)m_target).GetTarget(context);
    }

    #endregion Protected Methods
}
