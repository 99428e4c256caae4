/*
 * Marker attribute with no data; only its presence on a member carries meaning.
 */
using System;
using static Pelnerix.Spin.CommonMessages;

public class IsCellAttribute : Attribute
{
    public IsCellAttribute()
    {
    }
}
