/*
 * Two booster kinds the shop code can tell apart: regular boosters or back-office boosters.
 */
namespace Assets.Art.UI.NewUI.Code.Shop
{
   public enum BoosterType
   {
      REGULAR,
      BACKOFFICE
   }
}
