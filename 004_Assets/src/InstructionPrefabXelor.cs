/*
 * Instantiates a named prefab at a world position resolved from the sequence's target and flags
 * its XelFXSwitch component with whether the fighter who played the card holds at least a
 * threshold of action points. Execute checks the target type, the prefab name, the loaded prefab,
 * the resolved position and the card-to-be-played context in that order, logging a warning and
 * ending at the first failure. The threshold result is computed before instantiation and reaches
 * InitializeInstance through the callback given to InstructionPrefab.Instantiate. The instruction
 * then optionally waits.
 */
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using UnityEngine;

[EditionName("Instantiate Xelor Prefab")]
public class InstructionPrefabXelor : BaseInstruction
{
    #region Protected Fields

    protected Vector3 m_offset;
    /// <summary>
    /// Compared with the fighter's action point reserve using &gt;=. With the default 5, a reserve
    /// of 5 sets the flag and a reserve of 4 clears it.
    /// </summary>
    protected int m_paThreshold = 5;
    /// <summary>
    /// Must implement IBaseTargetWithWorldPosition, because GetWorldPosition casts it without
    /// checking; Execute rejects any other target first.
    /// </summary>
    protected BaseTarget m_target = new TargetScriptContext();
    /// <summary>
    /// Evaluated after instantiation; the default of 0 means the instruction finishes without
    /// waiting.
    /// </summary>
    protected DynamicFloat m_wait = new DynamicFloatValue(0f);

    /// <summary>
    /// Resolved by name through the sequence data's GetPrefab; a null or empty name stops Execute
    /// with a warning.
    /// </summary>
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
        if (!(m_target is IBaseTargetWithWorldPosition))
        {
            Debug.LogWarning("InstructionPrefabXelor: Target doesn't handle world positions in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        if (string.IsNullOrEmpty(m_prefab))
        {
            Debug.LogWarning("InstructionPrefabXelor: No prefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        GameObject prefab = sequence.data.GetPrefab(m_prefab);
        if (null == prefab)
        {
            Debug.LogWarning("InstructionPrefabXelor: Prefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        IScriptContext context;
        Vector3? worldPosition = GetWorldPosition(sequence, out context);
        if (!worldPosition.HasValue)
        {
            Debug.LogWarning("InstructionPrefabXelor: Context doesn't have a position in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        ScriptContextCardToBePlayed cardToBePlayeContext = sequence.GetFirstContextWithType<ScriptContextCardToBePlayed>();
        if (cardToBePlayeContext == null)
        {
            Debug.LogWarning("InstructionPrefabXelor: Could not find any context of type ScriptContextCardToBePlayed in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // The trigger is cast straight to CardToBePlayedEvent so the fighter who played the card
        // can be looked up.
        CardToBePlayedEvent cardToBePlayedEvent = (CardToBePlayedEvent)cardToBePlayeContext.trigger;
        Fighter fighter = OmgMain.FightInfo.GetFighter(cardToBePlayedEvent.ConcernedFighter);

        bool paThresholdReached = fighter.actionPointReserve >= m_paThreshold;

        InstructionPrefab.Instantiate(
            m_target,
            m_offset,
            context,
            prefab,
            worldPosition,
            delegate(GameObject go)
            {
                // The flag is captured from the enclosing scope, so each instance this call
                // creates receives the value computed above.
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

    protected Vector3? GetWorldPosition(ScriptSequenceInstance sequence, out IScriptContext context)
    {
        context = GetContext<IScriptContextWithTargetCell>(sequence, m_target);
        return ((IBaseTargetWithWorldPosition)m_target).GetWorldPosition(context);
    }

    /// <summary>
    /// Returns the same object on both paths, so a prefab without XelFXSwitch is still placed, just
    /// without the flag being set.
    /// </summary>
    protected GameObject InitializeInstance(GameObject go, bool paThresholdReached)
    {
        XelFXSwitch xelorFXSwitch = go.GetComponent<XelFXSwitch>();
        if (null == xelorFXSwitch)
        {
            Debug.LogWarning("InstructionPrefabXelor: Called with a Prefab that does not contain a XelFXSwitch component.");
            return go;
        }
        xelorFXSwitch.paThresholdReached = paThresholdReached;
        return go;
    }

    #endregion Protected Methods
}
