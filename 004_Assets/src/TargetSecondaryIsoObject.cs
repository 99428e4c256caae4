/*
 * Targets the secondary iso object of the first context that carries one. GetTarget returns that
 * context's secondaryIsoObject, and GetLocation reads its LocalIsoPosition. GetCellLocation and
 * GetWorldPosition both derive from GetLocation, so a missing context or object gives null all the
 * way through.
 */
using UnityEngine;

public class TargetSecondaryIsoObject : BaseTarget, IBaseTargetWithContext, IBaseTargetWithTarget, IBaseTargetWithWorldPosition, IBaseTargetWithLocation
{
    
    #region IBaseTargetWithContext methods
    public virtual ScriptContext GetContext(ScriptSequenceInstance sequence)
    {
        return sequence.GetFirstContext<IScriptContextWithSecondaryIsoObject>() as ScriptContext;
    }
    #endregion

    #region IBaseTargetWithTarget method
    public MonoBehaviour GetTarget(IScriptContext context)
    {
        var contextWithSecondaryIsoObject = context as IScriptContextWithSecondaryIsoObject;
        return (contextWithSecondaryIsoObject != null) ? contextWithSecondaryIsoObject.secondaryIsoObject : null;
    }
    #endregion

    #region IBaseTargetWithLocation methods
    public virtual Vector3? GetLocation(IScriptContext context)
    {
        var isoObject = GetTarget(context) as IsoObject;
        return (null != isoObject) ? isoObject.LocalIsoPosition : new Vector3?();
    }

    public virtual Vector2? GetCellLocation(IScriptContext context)
    {
        Vector3? targetLocation = GetLocation(context);
        // Converting to Vector2 drops the z component.
        return targetLocation.HasValue ? (Vector2)targetLocation.Value : new Vector2?();
    }

    public Vector3? GetWorldPosition(IScriptContext context)
    {
        Vector3? location = GetLocation(context);
        // The world position comes from converting the iso location with IsoWorld.IsoToWorld, not
        // from the object's transform.
        return location.HasValue ? IsoWorld.IsoToWorld(location.Value) : new Vector3?();
    }
    #endregion
}
