/*
 * Five rarity tiers numbered 0–4 in declaration order; Common is 0 and the default.
 */
namespace com.pelnerix.omg.data
{
    public enum CardRarity
    {
        [EditionName("Common")]
        Common = 0,

        [EditionName("Silver")]
        Silver = 1,

        [EditionName("Gold")]
        Gold = 2,

        [EditionName("Krosmic")]
        Krosmic = 3,

        [EditionName("Infinite")]
        Infinite = 4
    }
}
