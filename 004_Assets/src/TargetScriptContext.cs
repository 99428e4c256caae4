/*
 * Targets whatever the given context points at, preferring a targeted cell over a target object.
 * GetTarget and GetWorldPosition test for IScriptContextWithTargetCell first and fall back to
 * IScriptContextWithTarget only when the context has no cell. GetLocation and GetCellLocation
 * answer only for cell contexts.
 */
using UnityEngine;

public class TargetScriptContext : BaseTarget, IBaseTargetWithTarget, IBaseTargetWithWorldPosition, IBaseTargetWithLocation
{
    #region IBaseTargetWithTarget method
    public MonoBehaviour GetTarget(IScriptContext context)
    {
        var contextWithTargetCell = context as IScriptContextWithTargetCell;
        if (contextWithTargetCell != null)
        {
            Vector3 targetCell = contextWithTargetCell.targetedCell;
            // The float cell is truncated to integers before the board is asked for the fight
            // object there; for example, (3.7, 2.2, 0) gives Coords(3, 2).
            Coords coords = new Coords((int)targetCell.x, (int)targetCell.y);

            var optFightObject = OmgMain.Playground.Board.GetFightObjectAt(coords);

            // An empty cell returns null, without falling back to the context's target.
            return optFightObject.HasValue ? optFightObject.Value : null;
        }

        var contextWithTarget = context as IScriptContextWithTarget;
        return (contextWithTarget != null) ? contextWithTarget.target : null;
    }
    #endregion

    #region IBaseTargetWithLocation method
    public Vector3? GetLocation(IScriptContext context)
    {
        var contextWithTargetCell = context as IScriptContextWithTargetCell;
        if (contextWithTargetCell != null)
        {
            Vector3 targetCell = contextWithTargetCell.targetedCell;
            return targetCell;
        }
        // Contexts without a targeted cell have no location, even when they carry a target.
        return null;
    }

    public virtual Vector2? GetCellLocation(IScriptContext context)
    {
        Vector3? targetLocation = GetLocation(context);
        return targetLocation.HasValue ? (Vector2)targetLocation.Value : new Vector2?();
    }

    public Vector3? GetWorldPosition(IScriptContext context)
    {
        var contextWithTargetCell = context as IScriptContextWithTargetCell;
        if (contextWithTargetCell != null)
        {
            // A cell context is converted from iso to world space. Otherwise the target's
            // transform position is used, and null is returned when neither exists.
            return IsoWorld.IsoToWorld(contextWithTargetCell.targetedCell);
        }

        var contextWithTarget = context as IScriptContextWithTarget;
        if (contextWithTarget != null)
        {
            MonoBehaviour target = contextWithTarget.target;
            if (null != target)
            {
                return target.transform.position;
            }
        }
        return null;
    }
    #endregion
}
