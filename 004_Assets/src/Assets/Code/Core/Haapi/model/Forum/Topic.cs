/*
 * Data holder for a forum topic with title, content, pinned flag and date.
 */
using System;

namespace Assets.Code.Core.Haapi.model.Forum
{
	public class Topic
	{
		public int id;
		public string title;
		public string content;
		public bool pinned;
		public DateTime added_date;
	}
}
