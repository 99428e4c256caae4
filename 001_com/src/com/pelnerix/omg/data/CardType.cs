/*
 * Eight card kinds numbered 0–7; Summon is 0 and therefore the default, while Unknown takes the
 * last value, 7, not 0.
 */
namespace com.pelnerix.omg.data
{
    public enum CardType
    {
        [EditionName("Summon")]
        Summon = 0,

        [EditionName("Spell")]
        Spell = 1,

        [EditionName("Aoe")]
        Aoe = 2,

        [EditionName("Dofus")]
        Dofus = 3,

        [EditionName("GameRules")]
        GameRules = 4,

        [EditionName("EffectTemplate")]
        EffectTemplate = 5,

        [EditionName("Hero")]
        Hero = 6,

        [EditionName("Unknown")]
        Unknown = 7
    }
}
