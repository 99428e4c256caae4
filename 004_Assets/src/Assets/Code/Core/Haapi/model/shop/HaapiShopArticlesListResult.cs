/*
 * Data holder for a list of articles with their category and a total.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopArticlesListResult
    {
        public List<Article> articles;
        public Category category;
        public int total;
    }
}
