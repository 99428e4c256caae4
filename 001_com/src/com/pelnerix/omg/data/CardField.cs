/*
 * Four fields numbered from 1, so default(CardField), which is 0, names no member.
 */
namespace com.pelnerix.omg.data
{
    public enum CardField
    {
        [EditionName("AP")]
        AP = 1,

        [EditionName("HP")]
        HP = 2,

        [EditionName("ATK")]
        ATK = 3,

        [EditionName("DESC")]
        DESC = 4
    }
}
