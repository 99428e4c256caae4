/*
 * Extension methods turn shop and redemption models into display values, alongside a Json.NET
 * converter for Currency. Error enums become text by joining a prefix to the member name and
 * parsing that as an i18nTextKey, so each member needs a matching key or Enum.Parse throws. The
 * Article helpers treat a null price as absent and read only the first promo. Image lookup prefers
 * media keyed mobile and falls back to media with no key. The converter writes Currency.Value and
 * reads a string back into a new Currency.
 */
using Assets.Code.Core.Haapi.model.kard;
using Pelnerix.Framework.i18n;
using System;
using Newtonsoft.Json;

namespace Assets.Code.Core.Haapi.model.shop
{
    public static class ShopExtensions
    {
        public static string GetErrorMessage(this ConsumeErrorEnum error)
        {
            // Example: INVALID_CODE becomes GIFT_CODE_ERROR_INVALID_CODE; NONE, which getReason
            // returns for unknown text, needs a GIFT_CODE_ERROR_NONE key as well.
            String i18NTextKeyText = "GIFT_CODE_ERROR_" + error.ToString();
            i18nTextKey i18NTextKey = (i18nTextKey)Enum.Parse(typeof(i18nTextKey), i18NTextKeyText);

            return GameSingleton.GetText(i18NTextKey);
        }

        public static string GetErrorMessage(this BuyErrorEnum error)
        {
            // Only STEAM_NOT_TRUSTED_USER has text here; every other member returns null, which
            // callers must handle.
            switch (error)
            {
                case BuyErrorEnum.STEAM_NOT_TRUSTED_USER:
                    return GameSingleton.GetText(i18nTextKey.BUY_ERROR_STEAM_NOT_TRUSTED_USER);
                default:
                    return null;
            }
        }

        public static string GetPriceCurrency(this Article article)
        {
            if (!article.price.HasValue)
                return string.Empty;

            // Currency is read only when a price exists, so an unpriced article may carry a null
            // currency here.
            return article.currency.GetSymbolCharacter();
        }

        public static float GetPrice(this Article article)
        {
            if (!article.price.HasValue)
                return 0.0f;

            return (float) article.price;
        }

        public static string GetPriceText(this Article article, int quantity)
        {
            if (!article.price.HasValue)
                return "-";

            // Example: price 1.5 and quantity 3 give 4.50, formatted with the current culture's
            // decimal separator.
            return (article.price.Value * quantity).ToString("0.00");
        }

        public static string PromoDescription(this Article article)
        {
            // promo must be non-null; an empty list yields an empty string rather than an index
            // error.
            if (article.promo.Count == 0)
                return string.Empty;

            return article.promo[0].description;
        }

        public static string PromoImageUrl(this Article article)
        {
            if (article.promo.Count == 0)
                return string.Empty;

            return article.promo[0].image;
        }

        public static string MediaImageUrl(this Article article)
        {
            return article.MobileImageUrl();
        }

        private static string StandaloneImageUrl(this Article article)
        {
            // Prefix match ignoring case, so a key like Standalone_hd matches; media with a null
            // key are skipped here and left to the gallery fallback.
            Media media = article.media.Find(media1 => media1.key != null && media1.key.StartsWith("standalone", StringComparison.OrdinalIgnoreCase));
            if (media == null)
            {
                return article.GalerieImageUrl();
            }
            return media.url;
        }

        private static string MobileImageUrl(this Article article)
        {
            Media media = article.media.Find(media1 => media1.key != null && media1.key.StartsWith("mobile", StringComparison.OrdinalIgnoreCase));
            if (media == null)
            {
                return article.GalerieImageUrl();
            }
            return media.url;
        }

        private static string GalerieImageUrl(this Article article)
        {
            // The gallery entry is the first media whose key is null or empty; comparing to
            // String.Empty ignoring case is just an emptiness test. None found yields an empty
            // string.
            Media media = article.media.Find(media1 => media1.key==null || media1.key.Equals(String.Empty, StringComparison.OrdinalIgnoreCase));
            if (media == null)
            {
                return String.Empty;
            }
            return media.url;
        }
    }

    public static class ShopEnumExtensions
    {
        public static i18nTextKey ToI18NTextKey(this BuyErrorEnum value)
        {
            // Example: STEAM_NOT_TRUSTED_USER becomes BUY_ERROR_STEAM_NOT_TRUSTED_USER, which must
            // exist in i18nTextKey or Parse throws.
            return (i18nTextKey)Enum.Parse(typeof(i18nTextKey), "BUY_ERROR_" + Enum.GetName(typeof(BuyErrorEnum), value));
        }
    }

    public class JsonCurrencyConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            Currency currency = (Currency)value;
            writer.WriteValue(currency.Value);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The JSON token is read as a plain string and passed to the Currency constructor.
            string currency = serializer.Deserialize<string>(reader);
            return new Currency(currency);
        }

        public override bool CanConvert(Type objectType)
        {
            // Limits this converter to Currency values only.
            return objectType == typeof(Currency);
        }
    }
}
