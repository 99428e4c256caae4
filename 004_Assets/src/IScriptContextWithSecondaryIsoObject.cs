/// <summary>
/// Script context that also exposes a second read-only IsoObject beside its target.
/// </summary>
public interface IScriptContextWithSecondaryIsoObject : IScriptContext, IScriptContextWithTarget {
    IsoObject secondaryIsoObject {
        get;
    }

}
