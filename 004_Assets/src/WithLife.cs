/// <summary>
/// Read-write life value plus an IEnumerator method, taking an int, that animates life.
/// </summary>
public interface WithLife {
    int Life {
        get;
        set;
    }
    System.Collections.IEnumerator AnimateLife(int value);
}
