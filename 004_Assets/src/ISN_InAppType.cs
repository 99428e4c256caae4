/// <summary>
/// Two purchase kinds stored as int: Consumable is 0 and NonConsumable is 1.
/// </summary>
public enum ISN_InAppType : int {
    Consumable = 0,
    NonConsumable = 1,
}
