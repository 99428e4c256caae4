/*
 * Five availability levels for a god; Unavailable, at 0, is the default.
 */
namespace com.pelnerix.omg.data
{
	public enum GodAvailability
	{
		[EditionName("Unavailable")]
		Unavailable = 0,
		
		[EditionName("AiOnly")]
		AiOnly = 1,
		
		[EditionName("AdminOnly")]
		AdminOnly = 2,
		
		[EditionName("SpecialUsers")]
		SpecialUsers = 3,
		
		[EditionName("AllUsers")]
		AllUsers = 4
	}
}
