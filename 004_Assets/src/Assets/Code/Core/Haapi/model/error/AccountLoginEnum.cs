/*
 * Reasons a login can be refused; UNKNOWN is value zero, so an unset field of this type reads as
 * UNKNOWN.
 */
namespace Assets.Code.Core.Haapi.model.error
{
    public enum AccountLoginEnum
    {
        UNKNOWN,
        BAN,
        BLACKLIST,
        LOCKED,
        DELETED,
        RESETANKAMA,
        OTPTIMEFAILED,
        SECURITYCARD,
        BRUTEFORCE,
        FAILED,
        PARTNER,
        MAILNOVALID,
        BETACLOSED
    }
}
