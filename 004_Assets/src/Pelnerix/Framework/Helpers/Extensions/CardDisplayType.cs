/*
 * Ways a card can be displayed, from Regular to reward variants, numbered 0 to 4.
 */
namespace Pelnerix.Framework.Helpers.Extensions {
    public enum CardDisplayType : int {
        Regular = 0,
        InfiniteLvl1 = 1,
        InfiniteLvl23 = 2,
        OfferingReward = 3,
        OfferingEliacubeReward = 4,
    }
}
