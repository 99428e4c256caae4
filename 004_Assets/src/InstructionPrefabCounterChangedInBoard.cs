using System.Collections;
using UnityEngine;

/// <summary>
/// instantiate a prefab linked to a board (as a child of the cell position)
/// The CardCounterFxValueHolder component is initialized using context trigger event
/// Only use this instruction with triggers of type CardCounterChangedEvent
/// </summary>
[EditionName("Instantiate Counter Changed Prefab in Board")]
public class InstructionPrefabCounterChangedInBoard : BaseInstruction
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
        if (!(m_target is IBaseTargetWithLocation))
        {
            Debug.LogWarning("InstructionPrefabCounterChangedInBoard: Target doesn't handle cell positions in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        if (string.IsNullOrEmpty(m_prefab))
        {
            Debug.LogWarning("InstructionPrefabCounterChangedInBoard: No prefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        var prefab = sequence.data.GetPrefab(m_prefab);

        if (null == prefab)
        {
            Debug.LogWarning("InstructionPrefabCounterChangedInBoard: Prefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        IScriptContext context;
        var cellOption = GetCell(sequence, out context);

        if (!cellOption.HasValue)
        {
            Debug.LogWarning("InstructionPrefabCounterChangedInBoard: Context doesn't have a cell position in sequence named '" + sequence.data.name + "'.");
            yield break;
        }


        // Reuses the world position variant's parsing so both steps read the counter in the same
        // way.
        int? value = InstructionPrefabCounterChanged.GetCounterValue(sequence.context.trigger);
        if (!value.HasValue)
        {
            Debug.LogWarning("InstructionPrefabCounterChanged: context trigger is not a CardCounterChangedEvent in sequence named '" + sequence.data.name + "'.");
            yield break;
        }
        // The conversion happens only after every check has passed, so no instance is created on a
        // missing counter value.
        var cellCoords = cellOption.Value.ToCoords();

        InstructionPrefabInBoard.Instantiate(prefab,
            cellCoords,
            m_offset,
            (go) =>
            {
                // The holder setup is shared, so a prefab works with both the world and the board
                // variant.
                return InstructionPrefabCounterChanged.InitializeInstance(go, value.Value);
            });

        var waitTime = m_wait.GetValue(sequence);

        if (waitTime > 0f)
        {
            yield return new WaitForSeconds(waitTime);
        }
    }

    /// <summary>
    /// The target must implement the location interface, which Execute checks before calling this.
    /// </summary>
    protected Vector2? GetCell(ScriptSequenceInstance sequence, out IScriptContext context)
    {
        context = GetContext<IScriptContextWithTargetCell>(sequence, m_target);

        return ((IBaseTargetWithLocation)m_target).GetCellLocation(context);
    }
}
