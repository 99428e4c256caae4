/*
 * Data holder for a buy request: an id, a quantity and an optional decimal amount.
 */
namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopBuyData
    {
        public int id;
        public int quantity;
        public decimal? amount;
    }
}
