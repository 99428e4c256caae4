/// <summary>
/// Script context that also exposes a read-only source IsoObject beside its target.
/// </summary>
public interface IScriptContextWithSourceIsoObject : IScriptContext, IScriptContextWithTarget {
    IsoObject sourceIsoObject {
        get;
    }

}
