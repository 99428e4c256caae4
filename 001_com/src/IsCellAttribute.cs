using System;
using Pelnerix.Spin.CommonMessages;

/// <summary>
/// Marks a member as holding a cell.
/// </summary>
public class IsCellAttribute : Attribute
{
    public IsCellAttribute()
    {
    }
}
