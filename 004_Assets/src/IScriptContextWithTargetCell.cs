/// <summary>
/// Adds a target cell position that, being a non-nullable Vector3, always has a value.
/// </summary>
public interface IScriptContextWithTargetCell : IScriptContext {
    UnityEngine.Vector3 targetedCell {
        get;
    }

}
