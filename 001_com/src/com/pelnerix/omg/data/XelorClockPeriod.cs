/*
 * Two clock periods, with Midnight at 0 as the default; see
 * SummonProperty.AlwaysValidateXelorClockConditions.
 */
namespace com.pelnerix.omg.data
{
	public enum XelorClockPeriod
	{
		[EditionName("Midnight")]
		Midnight = 0,
		
		[EditionName("Midday")]
		Midday = 1
	}

}
