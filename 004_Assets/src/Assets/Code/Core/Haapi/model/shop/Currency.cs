using Newtonsoft.Json;

namespace Assets.Code.Core.Haapi.model.shop
{
    /// <summary>
    /// The currency of a shop price, as its ISO code in the shop's JSON (read and written by
    /// JsonCurrencyConverter).
    /// </summary>
    [JsonConverter(typeof(JsonCurrencyConverter))]
    public class Currency
    {
        public readonly string Value;

        public Currency(string value)
        {
            Value = value;
        }

        /// <summary>
        /// The sign shown next to a price: €, $ or £, else the code itself.
        /// </summary>
        public string GetSymbolCharacter()
        {
            switch (Value == null ? null : Value.ToUpperInvariant())
            {
                case "EUR":
                    return "€";
                case "USD":
                    return "$";
                case "GBP":
                    return "£";
                default:
                    return Value ?? string.Empty;
            }
        }
    }
}
