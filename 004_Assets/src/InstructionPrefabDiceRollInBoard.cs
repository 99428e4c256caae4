using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

/// <summary>
/// Instantiate a prefab and initialize an EcaFxDiceValueHolder assuming all needed data is contained in the context trigger event 
/// </summary>
[EditionName("Instantiate Dice Roll Prefab In Board")]
public class InstructionPrefabDiceRollInBoard : BaseInstruction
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
            Debug.LogWarning("InstructionPrefabDiceRollInBoard: Target doesn't handle cell positions in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        if (string.IsNullOrEmpty(m_prefab))
        {
            Debug.LogWarning("InstructionPrefabDiceRollInBoard: No prefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        var prefab = sequence.data.GetPrefab(m_prefab);

        if (null == prefab)
        {
            Debug.LogWarning("InstructionPrefabDiceRollInBoard: Prefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        IScriptContext context;
        var cellOption = GetCell(sequence, out context);

        if (!cellOption.HasValue)
        {
            Debug.LogWarning("InstructionPrefabDiceRollInBoard: Context doesn't have a cell position in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // As in the world variant, the first dice throw context in the sequence supplies the
        // value.
        ScriptContext diceThrowContext = sequence.GetFirstContextWithEvent<DiceThrowEvent>();

        if (diceThrowContext == null)
        {
            Debug.LogWarning("InstructionPrefabDiceRollInBoard: Could not find any context matching a DiceThrowEvent in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        DiceThrowEvent diceThrowEvent = (DiceThrowEvent)diceThrowContext.trigger;
        int diceValue = diceThrowEvent.Value;

        // Here the cell arrives as a Vector3 and is converted to board Coords for the board
        // helper.
        var cellCoords = cellOption.Value.ToCoords() ;

        InstructionPrefabInBoard.Instantiate(prefab,
            cellCoords,
            m_offset,
            (go) =>
            {
                return InitializeInstance(go, diceValue);
            });

        var waitTime = m_wait.GetValue(sequence);

        if (waitTime > 0f)
        {
            yield return new WaitForSeconds(waitTime);
        }

    }

    /// <summary>
    /// Unlike the coin flip and counter board steps, this reads GetLocation and returns a Vector3.
    /// </summary>
    protected Vector3? GetCell(ScriptSequenceInstance sequence, out IScriptContext context)
    {
        context = GetContext<IScriptContextWithTargetCell>(sequence, m_target);

        return ((IBaseTargetWithLocation)m_target).GetLocation(context);
    }

    /// <summary>
    /// Same holder setup as the world variant; a missing component leaves the instance
    /// uninitialized but in place.
    /// </summary>
    protected GameObject InitializeInstance(GameObject go, int diceValue)
    {
        // We assume the prefab instantiated has a EcaFxDiceValueHolder.
        var ecaFxDiceValueHolder = go.GetComponent<EcaFxDiceValueHolder>();

        if (null == ecaFxDiceValueHolder)
        {
            Debug.LogWarning("InstructionPrefabDiceRollInBoard: Called with a Prefab that does not contain a EcaFxDiceValueHolder component.");
        }
        else
        {
            ecaFxDiceValueHolder.DiceValue = diceValue;
        }

        return go;
    }
}
