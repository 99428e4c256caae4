/*
 * Nine area kinds numbered 0–8 in declaration order, each with an EditionName equal to its member
 * name; Trap is 0 and therefore the default value.
 */
namespace com.pelnerix.omg.data
{
    public enum AoeType
    {
        [EditionName("Trap")]
        Trap = 0,

        [EditionName("Glyph")]
        Glyph = 1,

        [EditionName("Seed")]
        Seed = 2,

        [EditionName("Bush")]
        Bush = 3,

        [EditionName("Prism")]
        Prism = 4,

        [EditionName("Loot")]
        Loot = 5,

        [EditionName("Loyalty")]
        Loyalty = 6,

        [EditionName("Appearing")]
        Appearing = 7,

        [EditionName("Tambourine")]
        Tambourine = 8
    }
}
