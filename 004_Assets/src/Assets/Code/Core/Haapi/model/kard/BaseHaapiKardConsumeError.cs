/*
 * Abstract base for both shapes of a failed code redemption, letting one callback receive either.
 * Subclasses supply getErrorMessage. getReason maps a server message to ConsumeErrorEnum by exact,
 * case-sensitive string match. Any unmatched text, null included, falls to the default and yields
 * NONE.
 */
using Assets.Code.Core.Haapi.model.shop;
using Pelnerix.Framework.i18n;

namespace Assets.Code.Core.Haapi.model.kard
{
    public abstract class BaseHaapiKardConsumeError
    {
        public abstract string getErrorMessage();

        protected ConsumeErrorEnum getReason(string message)
        {
            switch (message)
            {
                // These literals must match the server text exactly, spelling included, such as
                // Unknow Code and Allready code used; changing one sends that reply to NONE.
                case "Invalid code":
                    return ConsumeErrorEnum.INVALID_CODE;
                case "Unknow Code":
                    return ConsumeErrorEnum.UNKNOW_CODE;
                case "Canceled code":
                    return ConsumeErrorEnum.CANCELED_CODE;
                case "Allready code used":
                    return ConsumeErrorEnum.ALREADY_CODE_USED;
                case "Invalid code since":
                    return ConsumeErrorEnum.INVALID_CODE_SINCE;
                case "Code inactive until":
                    return ConsumeErrorEnum.CODE_INACTIVE_UNTIL;
                case "kards_community_forbidden":
                    return ConsumeErrorEnum.KARDS_COMMUNITY_FORBIDDEN;
                case "kards_give_to_a_friend":
                    return ConsumeErrorEnum.KARDS_GIVE_TO_A_FRIEND;
                case "kard_not_use":
                    return ConsumeErrorEnum.KARD_NOT_USE;
                default:
                    return ConsumeErrorEnum.NONE;

            }
        }
    }
}
