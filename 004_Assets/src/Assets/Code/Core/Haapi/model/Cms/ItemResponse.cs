/*
 * Data holder for a list of content items with a key and a total.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.Cms
{
	public class ItemResponse
	{
		public List<Item> items;
		public string key;
		public int total;
	}
}
