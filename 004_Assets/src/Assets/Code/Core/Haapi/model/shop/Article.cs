/*
 * Data holders for a shop article and its parts. Price, original price, dates and stock are
 * nullable, so a missing value stays distinct from zero. ShopExtensions reads price, currency,
 * promo and media to build display text and image URLs. Each promo lists gift articles, so
 * articles can nest inside promos.
 */
using System;
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class Article
    {
        public int id;
        public string key;
        public string name;
        public string subtitle;
        public string description;
        public Currency currency;
        public float? original_price;
        public float? price;
        public DateTime? startdate;
        public DateTime? enddate;
        public int? stock;
        public List<Image> image;
        public List<Reference> references;
        public List<Promo> promo;
        /// <summary>
        /// The image URL helpers search this list by key: a mobile or standalone prefix, or a null
        /// or empty key for the gallery entry.
        /// </summary>
        public List<Media> media;
    }

    public class Media
    {
        public string key;
        public string url;
    }

    public class Image
    {
        public int width;
        public int height;
        public string url;
    }

    public class Promo
    {
        public string name;
        public string description;
        public string image;
        public DateTime? startdate;
        public DateTime? enddate;
        public List<Article> gifts;
    }
}
