/*
 * What a shop highlight points to, with NONE meaning no target.
 */
namespace Assets.Code.Core.Haapi.model.shop
{
    public enum HighlightType
    {
        CATEGORY,
        ARTICLE,
        GONDOLAHEAD,
        DIRECT,
        NONE
    }
}
