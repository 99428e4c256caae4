/// <summary>
/// Exposes a read-write integer damage boost, with no animation method unlike life.
/// </summary>
public interface WithDamageBoost {
    int DamageBoost {
        get;
        set;
    }

}
