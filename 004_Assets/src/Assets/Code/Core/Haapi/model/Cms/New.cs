/*
 * Data holder for one news entry: id, image, title, subtitle, link, type and date.
 */
namespace Assets.Code.Core.Haapi.model.Cms
{
	public class New
	{
        public int item_id;
		public string image_url;
		public string title;
        public string sub_title;
		public string url;
        public string type;
		public string date;
	}
}
