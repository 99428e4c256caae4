/// <summary>
/// Script context that also exposes a read-only IsoObject beside its target.
/// </summary>
public interface IScriptContextWithIsoObject : IScriptContext, IScriptContextWithTarget {
    IsoObject isoObject {
        get;
    }

}
