/// <summary>
/// Narrows a script context to one exposing a read-only MonoBehaviour target.
/// </summary>
public interface IScriptContextWithTarget : IScriptContext {
    UnityEngine.MonoBehaviour target {
        get;
    }

}
