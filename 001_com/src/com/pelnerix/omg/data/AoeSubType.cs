/*
 * Four subtypes numbered 0–3; Other is 0 and the default, and the Prism subtypes follow.
 */
namespace com.pelnerix.omg.data
{
    public enum AoeSubType
    {
        [EditionName("Other")]
        Other = 0,

        [EditionName("Prism_AP")]
        Prism_AP = 1,

        [EditionName("Prism_Draw")]
        Prism_Draw = 2,

        [EditionName("Prism_Damage")]
        Prism_Damage = 3
    }
}
