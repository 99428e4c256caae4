/*
 * Plain data holder for an account record; login_date is nullable, unlike added_date, so it may be
 * absent.
 */
using System;

namespace Assets.Code.Core.Haapi.model
{
    public class Account
    {
        public int id;
        public string type;
        public string login;
        public string nickname;
        public string[] security;
        public string lang;
        public string community;
        public DateTime added_date;
        public string added_ip;
        public DateTime? login_date;
        public string login_ip;
    }
}
