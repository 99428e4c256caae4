/*
 * Holds one integer constant, SHOP_KEY, set to 30.
 */
using Assets.Code.Core.Haapi.model.shop;

namespace Assets.Code.Core.Haapi.shop
{
    public class GameShop
    {
        public const int SHOP_KEY = 30;
    }
}
