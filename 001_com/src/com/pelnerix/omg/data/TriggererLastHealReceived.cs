namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Last heal points received by the effect triggerer
    /// </summary>
    [System.ComponentModel.Description("Last heal points received by the effect triggerer")]
    [EditionName("TriggererLastHealReceived")]
    public class TriggererLastHealReceived : DynamicValue
    {

    }
}
