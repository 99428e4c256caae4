/*
 * Server-side order lifecycle states. Inside this namespace, the name OrderStatus resolves to this
 * enum before the imported Assets.Code.Game.Shop one.
 */
using com.pelnerix.omg.data;
using Assets.Code.Game.Shop;

namespace Assets.Code.Core.Haapi.model.shop
{
    public enum OrderStatus
    {
        PENDING,
        CANCELED,
        TO_CHECK,
        TO_PREPARE,
        IN_PROGRESS,
        PROCESSED
    }
}
