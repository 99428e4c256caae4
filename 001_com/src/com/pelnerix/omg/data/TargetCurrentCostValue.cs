using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Value defining the action point cost value of a target
    /// </summary>
    [EditionName("TargetCurrentCost")]
    [Description("Current AP Cost of the target")]
    public class TargetCurrentCostValue : DynamicValue
    {
    }
}
