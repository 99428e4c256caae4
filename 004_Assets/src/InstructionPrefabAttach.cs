/*
 * Attaches the FightObjectFx component of a named prefab to a target that implements
 * WithFxHandler, under an FxKey evaluated from the sequence. Execute checks the target kind, the
 * prefab name, the prefab itself and its FightObjectFx component in that order, and logs and stops
 * at the first failure. The attach finishes without any wait. On reconnection the same attach runs
 * again through Execute.
 */
using Assets.Code.Core.Graphics;
using System.Collections;
using UnityEngine;

[EditionName("Attach Prefab")]
public class InstructionPrefabAttach : BaseInstruction
{
    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_prefab;
    protected BaseTarget m_target = new TargetScriptContext();
    protected DynamicFxKey m_fxKey = new FxKeySummonProperty();

    #region Accessors

    public DynamicFxKey FxKey
    {
        get
        {
            return m_fxKey;
        }
        set
        {
            m_fxKey = value;
        }
    }

    public string Prefab
    {
        get
        {
            return m_prefab;
        }
        set
        {
            m_prefab = value;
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

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        // Checked before GetTarget because GetTarget casts m_target to this interface.
        if (!(m_target is IBaseTargetWithTarget))
        {
            Debug.LogWarning("InstructionPrefabAttach: Target doesn't handle targets in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        if (string.IsNullOrEmpty(m_prefab))
        {
            Debug.LogWarning("InstructionPrefabAttach: No prefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }
        GameObject prefab = sequence.data.GetPrefab(m_prefab);
        if (null == prefab)
        {
            Debug.LogWarning("InstructionPrefabAttach: Prefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        // The component is read from the prefab asset itself; no instance is created here, and
        // AttachFx receives the asset's component.
        FightObjectFx fightObjectFx = prefab.GetComponent<FightObjectFx>();
        if (null == fightObjectFx)
        {
            Debug.LogWarning("InstructionPrefabAttach: Prefab set in sequence named '" + sequence.data.name + "' does not hold a FightObjectFx component.");
            yield break;
        }

        WithFxHandler target = GetTarget(sequence);
        if(target == null)
        {
            Debug.LogWarning("InstructionPrefabAttach: Could not find a target or it doesn't implement WithFxHandler in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // The key is evaluated per execution, so different sequences can attach under different
        // keys.
        FxKey key = m_fxKey.GetValue(sequence);
        target.AttachFx(key, fightObjectFx);

        yield break;
    }

    public override IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
    {
        // Reconnection runs exactly the same steps as a normal execution.
        yield return this.Execute(sequence);
    }

    protected WithFxHandler GetTarget(ScriptSequenceInstance sequence)
    {
        IScriptContext context = GetContext<IScriptContextWithTarget>(sequence, m_target);
        // The 'as' cast gives null for targets without WithFxHandler, which Execute reports.
        return ((IBaseTargetWithTarget)m_target).GetTarget(context) as WithFxHandler;
    }
}
