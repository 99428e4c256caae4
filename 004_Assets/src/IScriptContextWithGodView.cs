/// <summary>
/// Script context that also exposes a read-only GodViewBase beside its target.
/// </summary>
public interface IScriptContextWithGodView : IScriptContext, IScriptContextWithTarget {
    GodViewBase godView {
        get;
    }

}
