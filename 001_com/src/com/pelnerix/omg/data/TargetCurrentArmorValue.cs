using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Value returning the current armor of the target
    /// </summary>
    [EditionName("TargetCurrentArmor")]
    [Description("Current armor of the target")]
    public class TargetCurrentArmorValue : DynamicValue
    {
    }
}
