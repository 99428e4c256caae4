/*
 * Data holder for an error reply carrying only a description text.
 */
namespace Assets.Code.Core.Haapi.model.Cms
{
	public class CmsErrorResponse
	{
		public string description;
	}
}
