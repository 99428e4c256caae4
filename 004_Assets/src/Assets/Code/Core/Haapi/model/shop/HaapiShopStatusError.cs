/*
 * Error carrying an i18n message key and an optional numeric status.
 */
using Pelnerix.Framework.i18n;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopStatusError
    {
        public i18nTextKey message;
        public int? status;
    }
}
