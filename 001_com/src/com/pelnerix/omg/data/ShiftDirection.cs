/*
 * Shift directions: Random at 0 is the default, then left or right of the caster or of the target,
 * and SecondaryTarget at 5.
 */
using System;

namespace com.pelnerix.omg.data
{
	public enum ShiftDirection
	{
		[EditionName("Random")]
		Random = 0,
		
		[EditionName("CasterLeft")]
		CasterLeft = 1,
		
		[EditionName("CasterRight")]
		CasterRight = 2,
		
		[EditionName("TargetLeft")]
		TargetLeft = 3,
		
		[EditionName("TargetRight")]
		TargetRight = 4,
		
		[EditionName("SecondaryTarget")]
		SecondaryTarget = 5
	}

}
