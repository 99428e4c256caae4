/*
 * Constant token strings for tracking tutorial completion and purchase completion events, fixed at
 * compile time.
 */
namespace Assets.Code.Core
{
	public static class AdjustEvents
	{
		// Events
		public const string TUTO_COMPLETE = "TUTO_COMPLETE_EVENT_TOKEN";
		public const string PURCHASE_COMPLETE = "PURCHASE_COMPLETE_EVENT_TOKEN";
	}
}
