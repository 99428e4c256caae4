using com.pelnerix.portal.haapi;
using Pelnerix.UI;
using com.pelnerix.omg.data;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Core.Haapi.service;
using Assets.Code.Core.Services;
using Assets.Code.UI.Services.Common.Loot;
using Assets.Code.Core.Services.Exception;
using UnityEngine;

namespace Assets.Code.Game.Shop
{
    /// <summary>
    /// This is distinct from model.shop.OrderStatus, which has six states. Qualify it when both
    /// namespaces are imported.
    /// </summary>
    public enum OrderStatus
    {
        PROCESSING,
        COMPLETE,
        ERROR
    }
}
