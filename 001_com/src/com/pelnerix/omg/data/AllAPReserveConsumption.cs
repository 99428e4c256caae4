/*
 * SecondaryCost subtype with no settings, tagged with edition name AllAPReserveConsumption.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("AllAPReserveConsumption")]
	public class AllAPReserveConsumption : SecondaryCost
	{
	}
}
