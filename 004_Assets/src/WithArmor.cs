/// <summary>
/// Read-write armor value plus an IEnumerator method, taking an int, that animates armor.
/// </summary>
public interface WithArmor {
    int Armor {
        get;
        set;
    }
    System.Collections.IEnumerator AnimateArmor(int value);
}
