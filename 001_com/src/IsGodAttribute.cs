/*
 * Marker attribute with no data; only whether it is applied can be tested.
 */
using System;
using static Pelnerix.Spin.CommonMessages;

public class IsGodAttribute : Attribute
{
    public IsGodAttribute()
    {
    }
}
