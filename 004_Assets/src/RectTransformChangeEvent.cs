/*
 * Raises OnRectChanged whenever this object's RectTransform dimensions change.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

public class RectTransformChangeEvent : MonoBehaviour
{
    public Action OnRectChanged;

    void OnRectTransformDimensionsChange()
    {
        OnRectChanged.SafeInvoke();
    }
}
