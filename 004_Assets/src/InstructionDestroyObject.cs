/*
 * Removes the object that the configured target resolves to. A DofusView only has its effects
 * cleared and stays in the scene, while any other behaviour has its whole GameObject destroyed.
 * Reconnection replays the same removal.
 */
using System.Collections;
using UnityEngine;

[EditionName("Destroy Object")]
public class InstructionDestroyObject : BaseInstruction
{
    #region Members

    protected BaseTarget m_target = new TargetScriptContext();

    #endregion

    #region Properties

    public BaseTarget Target
    {
        get { return m_target; }
        set { m_target = value; }
    }

    #endregion

    #region Methods

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        // GetTarget casts m_target to IBaseTargetWithTarget and calls it, so other target kinds
        // are refused here first.
        if (!(m_target is IBaseTargetWithTarget))
        {
            Debug.LogWarning("InstructionDestroyObject: Target doesn't handle targets in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        MonoBehaviour target = GetTarget(sequence);
        if (null == target)
        {
            Debug.LogWarning("InstructionDestroyObject: Could not find a context with target in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        DofusView dofusView = target as DofusView;
        if (dofusView != null)
        {
            dofusView.ClearFxHandler();
        }
        else
        {
            Object.DestroyObject(target.gameObject);
        }
    }

    public override IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
    {
        yield return Execute(sequence);
    }

    /// <summary>
    /// The base helper picks a context for m_target, and the target then turns that context into
    /// the behaviour to act on.
    /// </summary>
    protected MonoBehaviour GetTarget(ScriptSequenceInstance sequence)
    {
        IScriptContext context = GetContext<IScriptContextWithTargetCell>(sequence, m_target);
        return (m_target as IBaseTargetWithTarget).GetTarget(context);
    }

    #endregion
}
