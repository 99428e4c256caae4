/*
 * Writes an OfferingSheetId as the bare number in its Value. Unlike the sibling id converters,
 * reading parses the JSON number as a 64-bit long and then casts it to uint before wrapping it in
 * a new OfferingSheetId.
 */
namespace Assets.Code.Core.Json
{
    using com.pelnerix.omg.data;
    using Newtonsoft.Json;

    internal class JsonOfferingSheetIdConverter : JsonIdConverter<OfferingSheetId>
    {
        public JsonOfferingSheetIdConverter()
            : base()
        { }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var id = (OfferingSheetId)value;
            writer.WriteValue(id.Value);
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            var id = (uint) serializer.Deserialize<long>(reader);
            return new OfferingSheetId(id);
        }
    }
}
