/*
 * Outcomes of redeeming a code; NONE is value zero, so a field that was never set reads as no
 * error.
 */
namespace Assets.Code.Core.Haapi.model.kard
{
    public enum ConsumeErrorEnum
    {
        NONE,
        INVALID_CODE,
        UNKNOW_CODE,
        CANCELED_CODE,
        ALREADY_CODE_USED,
        INVALID_CODE_SINCE,
        CODE_INACTIVE_UNTIL,
        KARDS_COMMUNITY_FORBIDDEN,
        KARDS_GIVE_TO_A_FRIEND,
        KARD_NOT_USE
    }
}
