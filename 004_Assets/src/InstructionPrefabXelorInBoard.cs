/*
 * Places a named prefab on a board cell resolved from the sequence's target and tells its
 * XelFXSwitch component whether the card player's action point reserve reaches a threshold. The
 * position comes back as a Vector3 and is converted to board Coords before
 * InstructionPrefabInBoard.Instantiate is called, which takes only the prefab, cell, offset and an
 * initialization callback. Each precondition (location-capable target, prefab name, loaded prefab,
 * cell, card-to-be-played context) logs a warning and ends Execute when it fails. After spawning,
 * the instruction optionally waits for a configurable delay.
 */
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using UnityEngine;

[EditionName("Instantiate Xelor Prefab In Board")]
public class InstructionPrefabXelorInBoard : BaseInstruction
{
    #region Protected Fields

    protected Vector3 m_offset;
    /// <summary>
    /// Checked with &gt;= against the fighter's reserve: with the default 5, a reserve of 6 sets
    /// the flag and 3 clears it.
    /// </summary>
    protected int m_paThreshold = 5;
    /// <summary>
    /// Must implement IBaseTargetWithLocation, since GetCell casts it unconditionally; Execute
    /// checks this before anything else.
    /// </summary>
    protected BaseTarget m_target = new TargetScriptContext();
    /// <summary>
    /// Default 0 means no wait once the prefab is placed.
    /// </summary>
    protected DynamicFloat m_wait = new DynamicFloatValue(0f);

    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_prefab;

    #endregion Protected Fields

    #region Public Properties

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

    public int paThreshold
    {
        get { return m_paThreshold; }
        set { m_paThreshold = value; }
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

    #endregion Public Properties

    #region Public Methods

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        if (!(m_target is IBaseTargetWithLocation))
        {
            Debug.LogWarning("InstructionPrefabXelorInBoard: Target doesn't handle cell positions in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        if (string.IsNullOrEmpty(m_prefab))
        {
            Debug.LogWarning("InstructionPrefabXelorInBoard: No prefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        GameObject prefab = sequence.data.GetPrefab(m_prefab);
        if (null == prefab)
        {
            Debug.LogWarning("InstructionPrefabXelorInBoard: Prefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        IScriptContext context;
        Vector3? cellOption = GetCell(sequence, out context);
        if (!cellOption.HasValue)
        {
            Debug.LogWarning("InstructionPrefabXelorInBoard: Context doesn't have a cell position in sequence named '" + sequence.data.name + "'.");
            yield break;
        }
        // The nullable position is unwrapped only after the HasValue check and converted to board
        // coordinates for the in-board instantiation.
        Coords cell = cellOption.Value.ToCoords();

        ScriptContextCardToBePlayed cardToBePlayeContext = sequence.GetFirstContextWithType<ScriptContextCardToBePlayed>();
        if (cardToBePlayeContext == null)
        {
            Debug.LogWarning("InstructionPrefabXelorInBoard: Could not find any context of type ScriptContextCardToBePlayed in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // The trigger is assumed to be a CardToBePlayedEvent; its fighter's reserve decides the
        // flag.
        CardToBePlayedEvent cardToBePlayedEvent = (CardToBePlayedEvent)cardToBePlayeContext.trigger;
        Fighter fighter = OmgMain.FightInfo.GetFighter(cardToBePlayedEvent.ConcernedFighter);
        
        bool paThresholdReached = fighter.actionPointReserve >= m_paThreshold;
        InstructionPrefabInBoard.Instantiate(
            prefab,
            cell,
            m_offset,
            delegate(GameObject go)
            {
                // Captures the flag computed above, so the callback passes it to every instance
                // this call creates.
                return InitializeInstance(go, paThresholdReached);
            }
        );

        float waitTime = m_wait.GetValue(sequence);
        if (waitTime > 0)
        {
            yield return new WaitForSeconds(waitTime);
        }
    }

    #endregion Public Methods

    #region Protected Methods

    /// <summary>
    /// Resolves the context through GetContext with the target-cell context type, then asks the
    /// target for its location in that context.
    /// </summary>
    protected Vector3? GetCell(ScriptSequenceInstance sequence, out IScriptContext context)
    {
        context = GetContext<IScriptContextWithTargetCell>(sequence, m_target);
        return ((IBaseTargetWithLocation)m_target).GetLocation(context);
    }

    /// <summary>
    /// Hands back the object whether or not the XelFXSwitch component exists, so a prefab lacking
    /// it is still placed.
    /// </summary>
    protected GameObject InitializeInstance(GameObject go, bool paThresholdReached)
    {
        XelFXSwitch xelorFXSwitch = go.GetComponent<XelFXSwitch>();
        if (null == xelorFXSwitch)
        {
            Debug.LogWarning("InstructionPrefabXelorInBoard: Called with a Prefab that does not contain a XelFXSwitch component.");
            return go;
        }
        xelorFXSwitch.paThresholdReached = paThresholdReached;
        return go;
    }

    #endregion Protected Methods
}
