/*
 * Targets the iso object of the first context that carries one. The methods chain together:
 * location and world position read the object that GetTarget returns. GetCellLocation derives from
 * the virtual GetLocation, so a subclass that overrides GetContext or GetLocation changes the cell
 * as well.
 */
using UnityEngine;


public class TargetIsoObject : BaseTarget, IBaseTargetWithContext, IBaseTargetWithTarget, IBaseTargetWithWorldPosition, IBaseTargetWithLocation
{
    #region IBaseTargetWithContext methods
    public virtual ScriptContext GetContext(ScriptSequenceInstance sequence)
    {
        return sequence.GetFirstContext<IScriptContextWithIsoObject>() as ScriptContext;
    }
    #endregion

    #region IBaseTargetWithTarget method
    public MonoBehaviour GetTarget(IScriptContext context)
    {
        var contextWithIsoObject = context as IScriptContextWithIsoObject;
        // Returns the context's target member, or null for any other context type.
        return (contextWithIsoObject != null) ? contextWithIsoObject.target : null;
    }
    #endregion

    #region IBaseTargetWithLocation methods
    public virtual Vector3? GetLocation(IScriptContext context)
    {
        var isoObject = GetTarget(context) as IsoObject;
        return (null != isoObject) ? isoObject.LocalIsoPosition: new Vector3?();
    }

    public virtual Vector2? GetCellLocation(IScriptContext context)
    {
        Vector3? targetLocation = GetLocation(context);
        // Converting to Vector2 drops z; for example, (4, 2, 1) becomes (4, 2).
        return targetLocation.HasValue ? (Vector2)targetLocation.Value : new Vector2?();
    }

    public Vector3? GetWorldPosition(IScriptContext context)
    {
        var isoObject = GetTarget(context) as IsoObject;
        // Uses the object's own position, not an iso-to-world conversion.
        return (null != isoObject) ? isoObject.position : new Vector3?();
    }
    #endregion
}
