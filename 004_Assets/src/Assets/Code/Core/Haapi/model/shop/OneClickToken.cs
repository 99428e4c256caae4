/*
 * Data holder for a stored payment card entry: id, pan, brand, expiry month and year, security
 * method and value, and added date.
 */
namespace Assets.Code.Core.Haapi.model.shop
{
    public class OneClickToken
    {
        public int id;
        public string pan;
        public string brand;
        public int expiry_month;
        public int expiry_year;
        public OneClickSecurity security_method;
        public string security_method_value;
        public string added_date;
    }
}
