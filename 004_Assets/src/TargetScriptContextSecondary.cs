/*
 * Targets the secondary side of a context: a secondary targeted cell when one is set, otherwise
 * the target of a secondary iso object context. Unlike TargetScriptContext, the cell here is
 * nullable. A cell context whose cell is unset therefore falls through to the iso object check in
 * GetTarget and GetWorldPosition.
 */
using UnityEngine;

public class TargetScriptContextSecondary : BaseTarget, IBaseTargetWithTarget, IBaseTargetWithWorldPosition, IBaseTargetWithLocation
{
    #region IBaseTargetWithTarget method
    public MonoBehaviour GetTarget(IScriptContext context)
    {
        var contextWithTargetCell = context as IScriptContextWithSecondaryTargetCell;
        if (contextWithTargetCell != null)
        {
            Vector3? targetCell = contextWithTargetCell.secondaryTargetedCell;
            // Only a set cell is looked up on the board; a null cell skips to the secondary iso
            // object check below.
            if (targetCell.HasValue)
            {
                Coords coords = targetCell.Value.ToCoords();

                var optFightObject = OmgMain.Playground.Board.GetFightObjectAt(coords);

                // A set cell with no fight object on it returns null, with no fallback.
                return optFightObject.HasValue ? optFightObject.Value : null;
            }
        }

        var contextWithSecondaryIsoObject = context as IScriptContextWithSecondaryIsoObject;
        // Reads this context's target member, not its secondaryIsoObject.
        return (contextWithSecondaryIsoObject != null) ? contextWithSecondaryIsoObject.target : null;
    }
    #endregion

    #region IBaseTargetWithLocation method
    public Vector3? GetLocation(IScriptContext context)
    {
        var contextWithSecondaryTargetCell = context as IScriptContextWithSecondaryTargetCell;
        // Passes the nullable cell straight through, so both an unset cell and a non-cell context
        // give null.
        return (contextWithSecondaryTargetCell != null) ? contextWithSecondaryTargetCell.secondaryTargetedCell : new Vector3?();
    }

    public virtual Vector2? GetCellLocation(IScriptContext context)
    {
        Vector3? targetLocation = GetLocation(context);
        return targetLocation.HasValue ? (Vector2)targetLocation.Value : new Vector2?();
    }

    public Vector3? GetWorldPosition(IScriptContext context)
    {
        var contextWithSecondaryTargetCell = context as IScriptContextWithSecondaryTargetCell;
        if (contextWithSecondaryTargetCell != null)
        {
            Vector3? targetCell = contextWithSecondaryTargetCell.secondaryTargetedCell;
            if (targetCell.HasValue)
            {
                // The iso cell is converted to world space. Without a cell, the secondary iso
                // object's transform position is used.
                return IsoWorld.IsoToWorld(contextWithSecondaryTargetCell.secondaryTargetedCell.Value);
            }
        }

        var contextWithSecondaryIsoObject = context as IScriptContextWithSecondaryIsoObject;
        if (contextWithSecondaryIsoObject != null)
        {
            MonoBehaviour target = contextWithSecondaryIsoObject.target;
            if (null != target)
            {
                return target.transform.position;
            }
        }
        return null;
    }
    #endregion
}
