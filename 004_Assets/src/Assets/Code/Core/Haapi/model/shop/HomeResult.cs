/*
 * Data holder for the shop home reply: categories, featured articles and panels, plus carousel and
 * image highlights under the hightlight_ names.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HomeResult
    {
        public List<Category> categories;
        public List<Article> gondolahead_article;
        public List<GondolaHead> gondolahead_main;
        public List<Highlight> hightlight_carousel;
        public List<Highlight> hightlight_image;
    }
}
