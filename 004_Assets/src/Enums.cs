using System;
using System.Collections.Generic;
using System.Linq;

public static class Enums
{
    /// <summary>
    /// The values of the enum, in declaration order.
    /// </summary>
    public static IEnumerable<T> GetValues<T>() where T : struct
    {
        return Enum.GetValues(typeof(T)).Cast<T>();
    }
}
