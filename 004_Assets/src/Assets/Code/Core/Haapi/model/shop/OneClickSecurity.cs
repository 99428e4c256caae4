/*
 * The two security methods one-click shopping can name: phone or mail.
 */
namespace Assets.Code.Core.Haapi.model.shop
{
    public enum OneClickSecurity
    {
        PHONE,
        MAIL
    }
}
