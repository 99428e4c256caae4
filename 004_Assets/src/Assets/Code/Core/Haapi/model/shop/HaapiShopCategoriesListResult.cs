/*
 * Data holder wrapping a list of shop categories.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopCategoriesListResult
    {
        public List<Category> categories;
    }
}
