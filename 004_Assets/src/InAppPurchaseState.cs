/// <summary>
/// Purchase outcomes as int: Purchased 0, Failed 1, Deferred 2, Restored 3.
/// </summary>
public enum InAppPurchaseState : int {
    Purchased = 0,
    Failed = 1,
    Deferred = 2,
    Restored = 3,
}
