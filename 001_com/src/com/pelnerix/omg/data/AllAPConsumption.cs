using Pelnerix.OMG.Games.Data;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Consumes all AP. Usefull when you need a dynamic secondaryCost
    /// </summary>
    [EditionName("AllAPConsumption")]
    public class AllAPConsumption : SecondaryCost
    {
        /// <summary>
        /// Secondary cost with no settings; the amount comes from the AP at hand rather than a
        /// fixed value.
        /// </summary>
        public AllAPConsumption()
        {
        }
    }
}
