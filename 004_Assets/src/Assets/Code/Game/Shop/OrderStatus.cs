/*
 * Client-side purchase progress (processing, complete or error), separate from the model
 * OrderStatus in Haapi.
 */
using com.pelnerix.omg.data;
using Assets.Code.Core.Haapi.model.shop;
using UnityEngine;

namespace Assets.Code.Game.Shop
{
    public enum OrderStatus
    {
        PROCESSING,
        COMPLETE,
        ERROR
    }
}
