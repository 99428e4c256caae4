/*
 * Places a trophy in one side's trophy slots for the DofusView found in the sequence's first
 * iso-object context. Execute checks both prefab names and lookups, then the context, and logs and
 * stops on the first failure. It then advances the chosen side's slot, spawns the effect there,
 * optionally waits, and builds the trophy sprite. ExecuteReconnection does the same without the
 * effect and the delay. Both advance the same slot cursor, so each call, live or reconnection,
 * takes one more slot.
 */
using System.Collections;
using UnityEngine;

[EditionName("Instantiate Dofus Trophy")]
public class InstructionDofusTrophy : BaseInstruction
{
    #region Members

    protected Vector3 m_fxOffset = Vector3.zero;
    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_fxPrefab;
    protected DynamicFloat m_fxDelay = new DynamicFloatValue();

    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_trophyPrefab;

    #endregion

    #region Properties

    public Vector3 FxOffset
    {
        get { return m_fxOffset; }
        set { m_fxOffset = value; }
    }

    public string FxPrefab
    {
        get { return m_fxPrefab; }
        set { m_fxPrefab = value; }
    }

    public DynamicFloat FxDelay
    {
        get { return m_fxDelay; }
        set { m_fxDelay = value; }
    }

    public string TrophyPrefab
    {
        get { return m_trophyPrefab; }
        set { m_trophyPrefab = value; }
    }

    #endregion

    #region Methods

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        // Every prefab is validated before any board state changes, so a failed check leaves the
        // trophy slots untouched.
        if (string.IsNullOrEmpty(m_fxPrefab))
        {
            Debug.LogError("InstructionDofusTrophy: No FxPrefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }
        GameObject fxPrefab = sequence.data.GetPrefab(m_fxPrefab);
        if (null == fxPrefab)
        {
            Debug.LogError("InstructionDofusTrophy: FxPrefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        if (string.IsNullOrEmpty(m_trophyPrefab))
        {
            Debug.LogError("InstructionDofusTrophy: No TrophyPrefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }
        GameObject trophyPrefab = sequence.data.GetPrefab(m_trophyPrefab);
        if (null == trophyPrefab)
        {
            Debug.LogError("InstructionDofusTrophy: TrophyPrefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        // Fetching context matching the requested condition
        IScriptContextWithIsoObject scriptContext = sequence.GetFirstContext<IScriptContextWithIsoObject>();
        if (scriptContext == null)
        {
            Debug.LogWarning("InstructionDofusTrophy: Could not find a ScriptContextIsoObject context in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        DofusView dofus = scriptContext.isoObject as DofusView;
        if (null == dofus)
        {
            Debug.LogWarning("InstructionDofusTrophy: Context target is not a Dofus in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        Board board = OmgMain.Playground.Board;

        TrophySlots trophySlots;
        EnvironmentDefinition environmentDefinition;
        int sortingLayerId;

        // A DofusView that IsMine goes to the opponent's slots with the opponent's environment and
        // sorting layer; any other goes to the ally's. All three values always come from the same
        // side.
        if (dofus.IsMine)
        {
            trophySlots = board.OpponentTrophySlots;
            environmentDefinition = board.GetOpponentEnvironmentDefinition();
            sortingLayerId = OmgMain.MatchPrefabsFactory.OpponentSortingLayerId;
        }
        else
        {
            trophySlots = board.AllyTrophySlots;
            environmentDefinition = board.GetAllyEnvironmentDefinition();
            sortingLayerId = OmgMain.MatchPrefabsFactory.PlayerSortingLayerId;
        }
        // Next runs before current is read, so the position here and SetRepresentation below both
        // refer to the slot just advanced to.
        trophySlots.Next();

        Vector3 trophyPosition = trophySlots.current.position;

        // The effect is spawned at the slot position plus m_fxOffset, at unit scale, on the chosen
        // side's sorting layer.
        InstructionPrefab.Instantiate(fxPrefab, trophyPosition + m_fxOffset, Vector3.one, sortingLayerId);

        // A delay of zero or less continues in the same frame; a positive one, e.g. 0.5, waits
        // half a second before the trophy appears.
        float delay = m_fxDelay.GetValue(sequence);
        if (delay > 0)
        {
            yield return new WaitForSeconds(delay);
        }

        GameObject go = Object.Instantiate(trophyPrefab) as GameObject;
        // The trophy prefab is expected to carry a TintedSpriteRenderer on its root, since the
        // component is used without a null check.
        TintedSpriteRenderer spriteRenderer = go.GetComponent<TintedSpriteRenderer>();
        // The sprite comes from the chosen side's environment definition for this object's Type,
        // and its sorting layer matches the effect's.
        spriteRenderer.sprite = environmentDefinition.GetDofus(dofus.Type, true);
        spriteRenderer.sortingLayerID = sortingLayerId;
        trophySlots.SetRepresentation(go);
    }

    public override IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
    {
        // Only the trophy prefab is required here, so a missing effect prefab still lets
        // reconnection rebuild the trophy.
        if (string.IsNullOrEmpty(m_trophyPrefab))
        {
            Debug.LogError("InstructionDofusTrophy: No TrophyPrefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }
        GameObject trophyPrefab = sequence.data.GetPrefab(m_trophyPrefab);
        if (null == trophyPrefab)
        {
            Debug.LogError("InstructionDofusTrophy: TrophyPrefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        // Fetching context matching the requested condition
        IScriptContextWithIsoObject scriptContext = sequence.GetFirstContext<IScriptContextWithIsoObject>();
        if (scriptContext == null)
        {
            Debug.LogWarning("InstructionDofusTrophy: Could not find a ScriptContextIsoObject context in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        DofusView dofus = scriptContext.isoObject as DofusView;
        if (null == dofus)
        {
            Debug.LogWarning("InstructionDofusTrophy: Context target is not a Dofus in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        Board board = OmgMain.Playground.Board;

        TrophySlots trophySlots;
        EnvironmentDefinition environmentDefinition;
        int sortingLayerId;

        if (dofus.IsMine)
        {
            trophySlots = board.OpponentTrophySlots;
            environmentDefinition = board.GetOpponentEnvironmentDefinition();
            sortingLayerId = OmgMain.MatchPrefabsFactory.OpponentSortingLayerId;
        }
        else
        {
            trophySlots = board.AllyTrophySlots;
            environmentDefinition = board.GetAllyEnvironmentDefinition();
            sortingLayerId = OmgMain.MatchPrefabsFactory.PlayerSortingLayerId;
        }
        // The slot is still advanced, so trophies restored one by one fill the slots in the same
        // order as live play.
        trophySlots.Next();

        GameObject go = Object.Instantiate(trophyPrefab) as GameObject;
        TintedSpriteRenderer spriteRenderer = go.GetComponent<TintedSpriteRenderer>();
        spriteRenderer.sprite = environmentDefinition.GetDofus(dofus.Type, true);
        spriteRenderer.sortingLayerID = sortingLayerId;
        trophySlots.SetRepresentation(go);
        yield break;
    }

    #endregion
}
