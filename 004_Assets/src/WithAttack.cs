/// <summary>
/// Read-write attack value plus an IEnumerator method, taking an int, that animates attack.
/// </summary>
public interface WithAttack {
    int Attack {
        get;
        set;
    }
    System.Collections.IEnumerator AnimateAttack(int value);
}
