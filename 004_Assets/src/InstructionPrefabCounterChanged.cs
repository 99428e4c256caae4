/*
 * Spawns a prefab at a target's world position and writes a card counter's value into its
 * CardCounterFxValueHolder component. Execute runs its checks in order: the target must supply
 * world positions, a prefab name must be set and found in the sequence data, a position must
 * exist, and the trigger must carry a counter value. Any failed check logs a warning and ends the
 * instruction without spawning. InitializeInstance and GetCounterValue are public and static, and
 * the board-cell counterpart in this program calls both.
 */
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

/// <summary>
/// instantiate a prefab at a world position
/// The CardCounterFxValueHolder component is initialized using context trigger event
/// Only use this instruction with triggers of type CardCounterChangedEvent
/// </summary>
[EditionName("Instantiate Counter Changed Prefab")]
public class InstructionPrefabCounterChanged : BaseInstruction
{
    protected Vector3 m_offset;

    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_prefab;

    protected BaseTarget m_target = new TargetScriptContext();

    protected DynamicFloat m_wait = new DynamicFloatValue(0f);

    public Vector3 Offset
    {
        get { return m_offset; }
        set { m_offset = value; }
    }

    public string Prefab
    {
        get { return m_prefab; }
        set { m_prefab = value; }
    }

    public BaseTarget Target
    {
        get { return m_target; }
        set { m_target = value; }
    }

    public DynamicFloat Wait
    {
        get { return m_wait; }
        set { m_wait = value; }
    }

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        // The cast inside GetWorldPosition depends on this check having passed first; with any
        // other target type that cast would throw.
        if (!(m_target is IBaseTargetWithWorldPosition))
        {
            Debug.LogWarning("InstructionPrefabCounterChanged: Target doesn't handle world positions in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        if (string.IsNullOrEmpty(m_prefab))
        {
            Debug.LogWarning("InstructionPrefabCounterChanged: No prefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        var prefab = sequence.data.GetPrefab(m_prefab);

        if (null == prefab)
        {
            Debug.LogWarning("InstructionPrefabCounterChanged: Prefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        IScriptContext context;
        var worldPosition = GetWorldPosition(sequence, out context);

        if (!worldPosition.HasValue)
        {
            Debug.LogWarning("InstructionPrefabCounterChanged: Context doesn't have a position in sequence named '" + sequence.data.name + "'.");
            yield break;
        }
        
        // Only the trigger of the sequence's own context is read, so a sequence started by any
        // other event stops here.
        int? value = GetCounterValue(sequence.context.trigger);
        if(!value.HasValue)
        {
            Debug.LogWarning("InstructionPrefabCounterChanged: context trigger is not a CardCounterChangedEvent in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // The lambda captures the counter value read above, so the spawned object receives that
        // value.
        InstructionPrefab.Instantiate(m_target,
                         m_offset,
                         context,
                         prefab,
                         worldPosition,
                         (go) =>
                         {
                             return InitializeInstance(go, value.Value);
                         });

        var waitTime = m_wait.GetValue(sequence);

        // A zero or negative Wait ends the instruction without yielding, so the sequence continues
        // at once.
        if (waitTime > 0f)
        {
            yield return new WaitForSeconds(waitTime);
        }
    }

    protected Vector3? GetWorldPosition(ScriptSequenceInstance sequence, out IScriptContext context)
    {
        context = GetContext<IScriptContextWithTargetCell>(sequence, m_target);

        return ((IBaseTargetWithWorldPosition)m_target).GetWorldPosition(context);
    }

    // Set component data
    public static GameObject InitializeInstance(GameObject go, int value)
    {
        // We assume the prefab instantiated has a CardCounterFxValueHolder.
        var cardCounterValueHolder = go.GetComponent<CardCounterFxValueHolder>();

        // A missing component only logs a warning; the instance is still returned unchanged.
        if (null == cardCounterValueHolder)
        {
            Debug.LogWarning("InstructionPrefabCounterChanged: Called with a Prefab that does not contain a EcaFxDiceValueHolder component.");
        }
        else
        {
            cardCounterValueHolder.Value = value;
        }

        return go;
    }

    public static int? GetCounterValue(GameEvent evt)
    {
        // The as-cast gives null both for a null event and for any other event type, and both
        // cases return null.
        var cnterChangedEvt = evt as CardCounterChangedEvent;
        if (cnterChangedEvt == null)
        {
            return null;
        }

        return cnterChangedEvt.Value.ValueAfter;
    }
}
