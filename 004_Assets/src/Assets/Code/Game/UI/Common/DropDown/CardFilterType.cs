using com.pelnerix.omg.data;
using Pelnerix.UI;
using Pelnerix.OMG.UI.Extensions;
using Assets.Code.Core.Services;
using Assets.Code.Core.Haapi.model.common;
using Assets.Code.Game.Shop;
using Assets.Code.Core.Services.Exception;
using Pelnerix.OMG.UI.Data.api;
using Assets.Code.Core.Haapi.service;



namespace Assets.Code.Game.UI.Common.DropDown
{
    /// <summary>
    /// The implicit values run 0 to 4, so inserting a member renumbers those after it. ALL_CARDS is
    /// the default.
    /// </summary>
    public enum CardFilterType
    {
        ALL_CARDS,
        MY_CARDS,
        MISSING_CARDS,
        NEW_CARDS ,
        MODIFIED_CARDS
    }
}
