/*
 * DynamicValue subtype that declares no members; its type alone identifies it.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	[Description("Last count of AP removed from the reserve by this fighter")]
	[EditionName("LastAPUsedFromReserve")]
	public class LastAPUsedFromReserve : DynamicValue
	{
	}
}
