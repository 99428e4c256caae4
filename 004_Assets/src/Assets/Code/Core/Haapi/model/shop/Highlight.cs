/*
 * Data holder for a shop highlight with display mode and type. The external_ fields hold a linked
 * category, article, panel or direct string, and any of them may be null.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class Highlight
    {
        public int id;
        public List<Image> image;
        public HighlightDisplayMode mode;
        public HighlightType type;
        public string link;
        public string description;
        public string name;
        public Category external_category;
        public Article external_article;
        public GondolaHead external_gondolahead;
        public string external_direct;
    }
}
