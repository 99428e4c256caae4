using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

/// <summary>
/// Instantiate a prefab in a board cell and set its animator from the coin flip result contained in the context trigger event 
/// </summary>
[EditionName("Instantiate Coin Flip Prefab in Board")]
public class InstructionPrefabCoinFlipInBoard : BaseInstruction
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
        // The location cast in GetCell relies on this check; without it the cast would throw
        // instead of logging a warning.
        if (!(m_target is IBaseTargetWithLocation))
        {
            Debug.LogWarning("InstructionPrefabCoinFlipInBoard: Target doesn't handle cell positions in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        if (string.IsNullOrEmpty(m_prefab))
        {
            Debug.LogWarning("InstructionPrefabCoinFlipInBoard: No prefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        var prefab = sequence.data.GetPrefab(m_prefab);

        if (null == prefab)
        {
            Debug.LogWarning("InstructionPrefabCoinFlipInBoard: Prefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        IScriptContext context;
        var cellOption = GetCell(sequence, out context);

        if (!cellOption.HasValue)
        {
            Debug.LogWarning("InstructionPrefabCoinFlipInBoard: Context doesn't have a cell position in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // GetEventSuccess returns null when the trigger carries no coin result; the step then
        // stops without instantiating anything.
        bool? eventSuccess = InstructionCoinFlip.GetEventSuccess(sequence.context.trigger);
        if(!eventSuccess.HasValue)
        {
            Debug.LogWarning("InstructionPrefabCoinFlipInBoard: context trigger is a DiceThrowEvent but ThrowType is not Coin in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // The cell comes back as a Vector2 and must be converted to board Coords before the shared
        // board instantiation helper can use it.
        var cellCoords = cellOption.Value.ToCoords() ;

        InstructionPrefabInBoard.Instantiate(prefab,
            cellCoords,
            m_offset,
            (go) =>
            {
                // The animator flag is the inverse of the coin result, so a successful flip sets
                // cardEffectFailed to false.
                return InitializeInstance(go, !eventSuccess.Value);
            });

        var waitTime = m_wait.GetValue(sequence);

        // A zero or negative wait returns at once, so the sequence continues in the same frame.
        if (waitTime > 0f)
        {
            yield return new WaitForSeconds(waitTime);
        }
    }

    protected Vector2? GetCell(ScriptSequenceInstance sequence, out IScriptContext context)
    {
        // The context is resolved through the target, so a target other than the script context
        // may read a different cell.
        context = GetContext<IScriptContextWithTargetCell>(sequence, m_target);

        return ((IBaseTargetWithLocation)m_target).GetCellLocation(context);
    }

    /// <summary>
    /// Missing animators only log a warning and the instance is still returned, so the effect still
    /// appears without the flag set.
    /// </summary>
    protected GameObject InitializeInstance(GameObject go, bool cardEffectFailed)
    {
        // We assume the prefab instantiated has an animator with at least a bool named "cardEffectFailed"
        var animator = go.GetComponent<Animator>();

        if (null == animator)
        {
            Debug.LogWarning("InstructionPrefabCoinFlipInBoard: Called with a Prefab that does not contain an animator component.");
        }
        else
        {
            animator.SetBool("cardEffectFailed", cardEffectFailed);
        }

        return go;
    }
}
