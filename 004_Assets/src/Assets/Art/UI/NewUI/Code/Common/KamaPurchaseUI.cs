namespace Assets.Art.UI.NewUI.Code.Common
{
    /// <summary>
    /// The kama purchase window opened from the currency counter.
    /// </summary>
    public class KamaPurchaseUI : AnimatedMenu
    {
    }
}
