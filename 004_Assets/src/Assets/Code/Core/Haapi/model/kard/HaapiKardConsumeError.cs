/*
 * Single consume error reply; getErrorMessage maps message to a ConsumeErrorEnum and then to
 * localized text through ShopExtensions.
 */
using Assets.Code.Core.Haapi.model.shop;

namespace Assets.Code.Core.Haapi.model.kard
{
    public class HaapiKardConsumeError : BaseHaapiKardConsumeError
    {
        public int status;
        public string message;

        public override string getErrorMessage()
        {
            return getReason(message).GetErrorMessage();
        }
    }
}
