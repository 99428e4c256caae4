/*
 * Holds a login failure reason string; Reason parses it into AccountLoginEnum by name and throws
 * if no member matches.
 */
using System;

namespace Assets.Code.Core.Haapi.model.error
{
    public class AccountLoginError
    {
        public string reason;

        public AccountLoginEnum Reason
        {
            get { return (AccountLoginEnum)Enum.Parse(typeof(AccountLoginEnum), reason); }
        }
    }
}
