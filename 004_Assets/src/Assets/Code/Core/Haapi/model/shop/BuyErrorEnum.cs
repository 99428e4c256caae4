/*
 * Reasons a shop purchase can fail. There is no success member, and NOPRICE is value zero, so an
 * unset field of this type reads as NOPRICE.
 */
namespace Assets.Code.Core.Haapi.model.shop
{
    public enum BuyErrorEnum
    {
        NOPRICE,
        STOCKMISSING,
        PAIDFAILED,
        CANCELFAILED,
        MISSINGMONEY,
        PARTNER_ERROR,
        PARTNER_MISSING,
        PARTNER_NOORDER,
        RECEIPT_ALREADY_VALIDATED,
        STEAM_NOT_TRUSTED_USER,
        BADTOKENCODE,
        PAYMENT_CODE_NOT_SENT,
        CONDITIONFAILED
    }
}
