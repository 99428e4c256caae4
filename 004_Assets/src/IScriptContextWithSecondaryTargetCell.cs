/// <summary>
/// Adds a secondary cell position which, being nullable, may be absent.
/// </summary>
public interface IScriptContextWithSecondaryTargetCell : IScriptContext {
    System.Nullable<UnityEngine.Vector3> secondaryTargetedCell {
        get;
    }

}
