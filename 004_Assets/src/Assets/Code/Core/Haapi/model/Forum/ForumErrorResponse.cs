/*
 * Data holder for a forum error reply holding only a detail text.
 */
namespace Assets.Code.Core.Haapi.model.Forum
{
	public class ForumErrorResponse
	{
		public string detail;
	}
}
