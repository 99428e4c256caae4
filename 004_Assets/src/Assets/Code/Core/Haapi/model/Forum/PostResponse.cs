/*
 * Data holder wrapping a list of forum posts under the field postss.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.Forum
{
	public class PostResponse
	{
		public List<Post> postss;
	}
}
