/*
 * Filter choices for card lists: all cards, owned cards, missing cards, new cards or modified
 * cards.
 */
using com.pelnerix.omg.data;
using Assets.Code.Game.Shop;



namespace Assets.Code.Game.UI.Common.DropDown
{
    public enum CardFilterType
    {
        ALL_CARDS,
        MY_CARDS,
        MISSING_CARDS,
        NEW_CARDS ,
        MODIFIED_CARDS
    }
}
