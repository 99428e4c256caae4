/*
 * Moves the fight object of the sequence's first movement context to its targeted cell over
 * several frames, pausing to run nested instructions each time the object changes cell.
 */
using System.Collections.Generic;
using UnityEngine;

[EditionName("Move Fight Object")]
public class InstructionMove : BaseInstruction
{
    #region Members

    protected DynamicFloat m_speedModifier = new DynamicFloatValue(1.0f);
    protected List<BaseInstruction> m_onCellChanged = new List<BaseInstruction>();

    #endregion

    #region Properties

    public DynamicFloat SpeedModifier
    {
        get { return m_speedModifier; }
        set { m_speedModifier = value; }
    }

    public List<BaseInstruction> OnCellChanged
    {
        get { return m_onCellChanged; }
        set { m_onCellChanged = value; }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Slides the moved object in a straight line to its destination cell, at the summon's speed
    /// (the match default when its definition gives none) times the modifier, running the
    /// OnCellChanged instructions each time it enters a new cell; its board cell follows.
    /// </summary>
    public override System.Collections.IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        ScriptContextIsoObjectMovement context = sequence.GetFirstContextWithType<ScriptContextIsoObjectMovement>();
        if (context == null || context.isoObject == null)
        {
            Debug.LogWarning("InstructionMove: Could not find a ScriptContextIsoObjectMovement with an object in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        IsoObject isoObject = context.isoObject;
        Vector3 from = isoObject.LocalIsoPosition;
        Vector3 to = context.targetedCell;

        SummonController summon = isoObject as SummonController;
        // A non-summon object, or a definition speed of zero or less, falls back to the match-wide
        // SummonSpeed; the modifier then scales it, e.g. speed 4 with modifier 0.5 gives 2 units
        // per second.
        float speed = (summon != null && summon.Definition != null && summon.Definition.Speed > 0f) ? summon.Definition.Speed : OmgMain.MatchPrefabsFactory.SummonSpeed;
        speed *= m_speedModifier.GetValue(sequence.data);

        float distance = Vector3.Distance(from, to);
        float travelled = 0f;
        Coords cell = isoObject.Coords;
        // The speed check keeps a zero or negative speed from looping forever; the object then
        // jumps straight to the destination.
        while (travelled < distance && speed > 0f)
        {
            yield return null;
            travelled += speed * Time.deltaTime;
            // Distance is measured from the start, and MoveTowards clamps at the end, e.g. a
            // distance of 3 at speed 2 with 0.5 s frames puts the object at 1, then 2, then 3.
            isoObject.LocalIsoPosition = Vector3.MoveTowards(from, to, travelled);
            // Several cells crossed in one frame fire the handlers only once; while they run,
            // travelled does not grow, so the slide pauses.
            if (isoObject.Coords != cell)
            {
                cell = isoObject.Coords;
                foreach (BaseInstruction instruction in m_onCellChanged)
                {
                    yield return instruction.Execute(sequence);
                }
            }
        }
        // Snaps to the exact destination, which covers the float remainder and the case where the
        // loop was skipped.
        isoObject.LocalIsoPosition = to;

        BoardObject boardObject = isoObject as BoardObject;
        if (boardObject != null)
        {
            OmgMain.Playground.Board.UpdateContainerCell(boardObject);
        }
    }

    #endregion
}
