/*
 * Data holder for a reply reporting only whether sending succeeded.
 */
namespace Assets.Code.Core.Haapi.model.shop.Payment.Hk
{
    public class CodeSendResult
    {
        public bool success;
    }
}
