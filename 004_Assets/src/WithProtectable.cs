/// <summary>
/// Read-write Option of int for the protecting fight object, so a value may be absent.
/// </summary>
public interface WithProtectable {
    Pelnerix.Core.Option<int> FightObjectProtecting {
        get;
        set;
    }

}
