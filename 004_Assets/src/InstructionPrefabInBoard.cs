using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Instantiate a prefab as a child of a Cell. The Prefab parented must belong to the static prefabs mecanism.
/// Use this to manipulate the Unity coordinates, instead of the isometric coordinates.
/// </summary>
[EditionName("Instantiate Prefab In Board")]
public class InstructionPrefabInBoard : BaseInstruction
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

    /// <summary>
    /// Execute the instruction.
    /// </summary>
    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        if (!(m_target is IBaseTargetWithLocation))
        {
            Debug.LogWarning("InstructionPrefabInBoard: Target doesn't handle cell positions in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        if (string.IsNullOrEmpty(m_prefab))
        {
            Debug.LogWarning("InstructionPrefabInBoard: No prefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        var prefab = sequence.data.GetPrefab(m_prefab);

        if (null == prefab)
        {
            Debug.LogWarning("InstructionPrefabInBoard: Prefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        IScriptContext context;
        var cellOption = GetCell(sequence, out context);

        if (!cellOption.HasValue)
        {
            Debug.LogWarning("InstructionPrefabInBoard: Context doesn't have a cell position in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        var cellCoords = cellOption.Value.ToCoords();

        // The virtual InitializeInstance hook lets derived steps configure the instance after it
        // has been parented and sorted.
        Instantiate(prefab, cellCoords, m_offset, InitializeInstance);

        var waitTime = m_wait.GetValue(sequence);

        if (waitTime > 0f)
        {
            yield return new WaitForSeconds(waitTime);
        }
    }

    protected Vector3? GetCell(ScriptSequenceInstance sequence, out IScriptContext context)
    {
        context = GetContext<IScriptContextWithTargetCell>(sequence, m_target);

        // Requires the location target interface, which Execute checks before calling this.
        return ((IBaseTargetWithLocation)m_target).GetLocation(context);
    }

    /// <summary>
    /// Instanciate a Prefab in a board Cell (Coords x,y).
    /// </summary>
    /// <param name="prefab">The prefab to instantiate</param>
    /// <param name="coords">The position x,y on the board</param>
    /// <param name="offset">The offset on the cell</param>
    /// <param name="callback">InitializeInstance method</param>
    /// <returns>The created instance</returns>
    public static GameObject Instantiate(GameObject prefab, Coords coords, Vector3 offset, Func<GameObject, GameObject> callback = null)
    {
        // A coordinate with no board cell returns null, and no instance is created.
        var boardCell = OmgMain.Playground.Board.GetBoardCell(coords);

        if (null == boardCell)
        {
            Debug.LogWarning("InstructionPrefabInBoard: Could not find board cell at coords " + coords + ".");

            return null;
        }

        GameObject instance = GameObject.Instantiate(prefab);
        // The offset is added before parenting and SetParent keeps local values, so it ends up as
        // an offset relative to the cell.
        instance.transform.localPosition += offset;
        // Passing false keeps the local transform, so the instance sits at the cell origin plus
        // the offset rather than keeping its world position.
        instance.transform.SetParent(boardCell.transform, false);

        // A sorting layer id of 0 leaves the prefab's own renderer layers unchanged; any other id
        // overrides them.
        int sortingLayerId = boardCell.isoObject.sortingLayerId;
        if (0 != sortingLayerId)
        {
            SetSortingLayerId(instance, sortingLayerId);
        }

        if (callback != null)
        {
            // The callback runs after parenting and sorting, so initialization sees the final
            // hierarchy; its return value is ignored.
            callback(instance);
        }

        return instance;
    }

    private static void SetSortingLayerId(GameObject instance, int sortingLayerId)
    {
        // Including inactive children means renderers enabled later also get the cell's sorting
        // layer.
        Renderer[] renderers = instance.GetComponentsInChildren<Renderer>(true);

        int rendererCount = renderers.Length;
        for (int i = 0; i < rendererCount; ++i)
        {
            renderers[i].sortingLayerID = sortingLayerId;
        }
    }

    /// <summary>
    /// The base implementation leaves the instance unchanged; overrides can configure it.
    /// </summary>
    protected virtual GameObject InitializeInstance(GameObject go)
    {
        return go;
    }
}
