/*
 * How a shop highlight is shown: as a carousel or a single image.
 */
namespace Assets.Code.Core.Haapi.model.shop
{
    public enum HighlightDisplayMode
    {
        CAROUSEL,
        IMAGE
    }
}
