/*
 * Dynamic value type with no settings of its own; only its attributes identify it.
 */
using Pelnerix.OMG.Core;
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("LastAPUsed")]
    [Description("Last count of AP used by this fighter")]
    public class LastAPUsed : DynamicValue
    {
        public LastAPUsed()
        {
        }
    }
}
