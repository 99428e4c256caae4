namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Last damage points received by the effect triggerer
    /// </summary>
    [System.ComponentModel.Description("Last damage points received by the effect triggerer")]
    [EditionName("TriggererLastDamageReceived")]
    public class TriggererLastDamageReceived : DynamicValue
    {

    }
}
