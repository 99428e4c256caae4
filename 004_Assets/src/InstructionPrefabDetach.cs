using System.Collections;
using Assets.Code.Core.Graphics;

/// <summary>
/// Detach a prefab (or more precisely remove it as though it weren't there) from an object implementing WithFxHandler.
/// Doesn't destroy it, just removes it from the list of on-going animations.
/// </summary>
[EditionName("Detach Prefab")]
public class InstructionPrefabDetach : BaseInstruction
{
    protected DynamicFxKey m_fxKey = new FxKeySummonProperty();

    protected BaseTarget m_target = new TargetScriptContext();

    /// <summary>
    /// The FxKey of the object to be removed from.
    /// You can get this FxKey using the "Instantiate Prefab" instruction when wanting to find the FxKey of a particular prefab.
    /// Or you can get the CardFxKey from the VisualCard at wanted screen position, and the FxKey of a FX using either TriggerFx() or FindFx().
    /// Then create the FxKey poco by specifying the CardFx part and the triggered animation part.
    /// </summary>
    public DynamicFxKey FxKey
    {
        get { return m_fxKey; }
        set { m_fxKey = value; }
    }

    /// <summary>
    /// The target to which we are to detach the FxKey-designed prefab, specified in 'FxKey'.
    /// </summary>
    public BaseTarget Target
    {
        get { return m_target; }
        set { m_target = value; }
    }

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        // The target cast in GetTarget relies on this check.
        if (!(m_target is IBaseTargetWithTarget))
        {
            UnityEngine.Debug.LogWarning("InstructionPrefabDetach: Target doesn't handle targets in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        var fxHandler = GetTarget(sequence);

        // Null covers both a missing target and a target that does not implement WithFxHandler,
        // because of the as cast.
        if (null == fxHandler)
        {
            UnityEngine.Debug.LogWarning("InstructionPrefabDetach: Could not find a target or it doesn't implement WithFxHandler in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        var fxKey = m_fxKey.GetValue(sequence);
        // Removing only takes the effect out of the handler's list; the GameObject itself is not
        // destroyed here.
        fxHandler.RemoveFx(fxKey);
    }

    /// <summary>
    /// On reconnection the removal is simply replayed, so the effect is detached on rejoining
    /// clients as well.
    /// </summary>
    public override IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
    {
        yield return Execute(sequence);
    }

    protected WithFxHandler GetTarget(ScriptSequenceInstance sequence)
    {
        var context = GetContext<IScriptContextWithTarget>(sequence, m_target);

        return ((IBaseTargetWithTarget)m_target).GetTarget(context) as WithFxHandler;
    }
}
