/*
 * Serializes a TradingCardId as the bare number in its Value and deserializes it from a uint into
 * a new TradingCardId. Through the base class, CanConvert accepts exactly TradingCardId and
 * nothing else.
 */
namespace Assets.Code.Core.Json
{
    using com.pelnerix.omg.data;
    using Newtonsoft.Json;

    internal class JsonTradingCardIdConverter : JsonIdConverter<TradingCardId>
    {
        public JsonTradingCardIdConverter()
                : base()
        { }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var id = (TradingCardId)value;
            writer.WriteValue(id.Value);
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            var id = serializer.Deserialize<uint>(reader);
            return new TradingCardId(id);
        }
    }
}
