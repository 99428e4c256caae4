/*
 * Two attributes that each store one unsigned bound, set by the constructor; nothing here compares
 * the minimum with the maximum.
 */
using System;

namespace Pelnerix.Core {

    public class MinSizeAttribute : Attribute
    {
        public UInt32 value;
        public MinSizeAttribute(UInt32 v)
        {
            this.value = v;
        }
    }

    public class MaxSizeAttribute : Attribute
    {
        public UInt32 value;
        public MaxSizeAttribute(UInt32 v)
        {
            this.value = v;
        }
    }

}
