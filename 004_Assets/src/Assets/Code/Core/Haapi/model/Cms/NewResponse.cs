/*
 * Data holder pairing a list of news entries with a total count.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.Cms
{
	public class NewResponse
	{
		public List<New> news;
		public int total;
	}
}
