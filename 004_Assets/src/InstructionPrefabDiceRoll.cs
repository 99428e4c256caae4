using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

/// <summary>
/// Instantiate a prefab and initialize an EcaFxDiceValueHolder assuming all needed data is contained in the context trigger event 
/// </summary>
[EditionName("Instantiate Dice Roll Prefab")]
public class InstructionPrefabDiceRoll : BaseInstruction
{
    protected Vector3 m_offset;

    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_prefab;

    protected BaseTarget m_target = new TargetScriptContext();

    protected DynamicFloat m_wait = new DynamicFloatValue(0f);

    /// <summary>
    /// The visual offset to apply to the prefab once instantiated.
    /// </summary>
    public Vector3 Offset
    {
        get { return m_offset; }
        set { m_offset = value; }
    }

    /// <summary>
    /// The name of the GameObject instantiated. This GameObject must be within the list of the GameObject instantiable in your sequences.
    /// This list is set in the ScriptSequenceData assets (they are the assets in which all your sequences are stored) in an editor script;
    /// SequencePipelineEditor.cs in this default project.
    /// </summary>
    public string Prefab
    {
        get { return m_prefab; }
        set { m_prefab = value; }
    }

    /// <summary>
    /// The target of the instantiation. The target of an instantiation must contain a cell position and a card to be found at this position.
    /// </summary>
    public BaseTarget Target
    {
        get { return m_target; }
        set { m_target = value; }
    }

    /// <summary>
    /// The time to wait before continuing the sequence. In seconds.
    /// </summary>
    public DynamicFloat Wait
    {
        get { return m_wait; }
        set { m_wait = value; }
    }

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        if (!(m_target is IBaseTargetWithWorldPosition))
        {
            Debug.LogWarning("InstructionPrefabCoinFlip: Target doesn't handle world positions in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        if (string.IsNullOrEmpty(m_prefab))
        {
            Debug.LogWarning("InstructionPrefabCoinFlip: No prefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        var prefab = sequence.data.GetPrefab(m_prefab);

        if (null == prefab)
        {
            Debug.LogWarning("InstructionPrefabCoinFlip: Prefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        IScriptContext context;
        var worldPosition = GetWorldPosition(sequence, out context);

        // A missing position stops the step before the dice context is searched.
        if (!worldPosition.HasValue)
        {
            Debug.LogWarning("InstructionPrefabCoinFlip: Context doesn't have a position in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // The dice value is searched across the sequence contexts for the first dice throw event,
        // not only the current trigger.
        ScriptContext diceThrowContext = sequence.GetFirstContextWithEvent<DiceThrowEvent>();

        if (diceThrowContext == null)
        {
            Debug.LogWarning("InstructionPrefabDiceRoll: Could not find any context matching a DiceThrowEvent in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // The cast holds because the lookup above only returns a context whose trigger is a
        // DiceThrowEvent.
        DiceThrowEvent diceThrowEvent = (DiceThrowEvent)diceThrowContext.trigger;
        int diceValue = diceThrowEvent.Value;

        // The value is captured before instantiation, so the callback uses the roll found at this
        // point.
        InstructionPrefab.Instantiate(m_target, m_offset, context, prefab, worldPosition, go =>
            {
                return InitializeInstance(go, diceValue);
            });

        var waitTime = m_wait.GetValue(sequence);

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

    /// <summary>
    /// A missing holder only logs a warning; the instance stays in the scene without a dice value.
    /// </summary>
    protected GameObject InitializeInstance(GameObject go, int diceValue)
    {
        // We assume the prefab instantiated has a EcaFxDiceValueHolder.
        var ecaFxDiceValueHolder = go.GetComponent<EcaFxDiceValueHolder>();

        if (null == ecaFxDiceValueHolder)
        {
            Debug.LogWarning("InstructionPrefabDiceRoll: Called with a Prefab that does not contain a EcaFxDiceValueHolder component.");
        }
        else
        {
            ecaFxDiceValueHolder.DiceValue = diceValue;
        }

        return go;
    }
}
