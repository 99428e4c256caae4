/// <summary>
/// Script context that also exposes a read-only CardView beside its target.
/// </summary>
public interface IScriptContextWithCardView : IScriptContext, IScriptContextWithTarget {
    CardView cardView {
        get;
    }

}
