/*
 * Reuses TargetIsoObject but takes the first ScriptContextIsoObjectMovement and reports its
 * targetedCell as the location. The inherited GetCellLocation therefore yields the destination
 * cell.
 */
using UnityEngine;

public class TargetIsoObjectDestination : TargetIsoObject
{
    public override ScriptContext GetContext(ScriptSequenceInstance sequence)
    {
        return sequence.GetFirstContextWithType<ScriptContextIsoObjectMovement>();
    }

    public override Vector3? GetLocation(IScriptContext context)
    {
        var ctxt = context as ScriptContextIsoObjectMovement;
        return (ctxt != null) ? ctxt.targetedCell : new Vector3?();
    }
}
