/*
 * Targets the source iso object of the first context that carries one. GetTarget returns that
 * context's sourceIsoObject, and GetLocation reads its LocalIsoPosition. GetCellLocation and
 * GetWorldPosition both build on GetLocation, so a missing context or object yields null in each
 * of them.
 */
using UnityEngine;


public class TargetSourceIsoObject : BaseTarget, IBaseTargetWithContext, IBaseTargetWithTarget, IBaseTargetWithWorldPosition, IBaseTargetWithLocation
{
    #region IBaseTargetWithContext methods
    public virtual ScriptContext GetContext(ScriptSequenceInstance sequence)
    {
        return sequence.GetFirstContext<IScriptContextWithSourceIsoObject>() as ScriptContext;
    }
    #endregion

    #region IBaseTargetWithTarget method
    public MonoBehaviour GetTarget(IScriptContext context)
    {
        var contextWithSourceIsoObject = context as IScriptContextWithSourceIsoObject;
        return (contextWithSourceIsoObject != null) ? contextWithSourceIsoObject.sourceIsoObject : null;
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
        // Converting to Vector2 drops z.
        return targetLocation.HasValue ? (Vector2)targetLocation.Value : new Vector2?();
    }

    public Vector3? GetWorldPosition(IScriptContext context)
    {
        Vector3? targetLocation = GetLocation(context);
        // The iso location is converted with IsoWorld.IsoToWorld rather than read from the
        // object's transform.
        return (null != targetLocation) ? IsoWorld.IsoToWorld(targetLocation.Value) : new Vector3?();
    }
    #endregion
}
