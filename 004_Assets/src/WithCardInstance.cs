/// <summary>
/// Gives read-only access to the CardInstance that the implementing object holds.
/// </summary>
public interface WithCardInstance {
    CardInstance CardInstance {
        get;
    }

}
