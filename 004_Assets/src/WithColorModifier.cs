/// <summary>
/// Exposes a read-write UnityEngine.Color used as the object's color modifier.
/// </summary>
public interface WithColorModifier {
    UnityEngine.Color ColorModifier {
        get;
        set;
    }

}
