/*
 * Data holder wrapping a list of forum topics returned in a reply.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.Forum
{
	public class TopicResponse
	{
		public List<Topic> topics;
	}
}
