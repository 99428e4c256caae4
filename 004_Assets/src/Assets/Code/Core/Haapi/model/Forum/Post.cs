/*
 * Data holder for a forum post: id, content text and added date.
 */
using System;

namespace Assets.Code.Core.Haapi.model.Forum
{
	public class Post
	{
		public int id;
		public string content;
		public DateTime added_date;
	}
}
