namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Filtre sur l'armure des invocations
    /// </summary>
    [EditionName("ArmorLifeFilter")]
    public class ArmorLifeFilterData : BoundNumericValueFilterData
    {
    }
}
