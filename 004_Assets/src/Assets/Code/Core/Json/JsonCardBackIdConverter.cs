/*
 * Turns a CardBackId into its bare Value when writing JSON, and reads an unsigned integer back
 * into a CardBackId.
 */
namespace Assets.Code.Core.Json
{
    using com.pelnerix.omg.data;
    using Newtonsoft.Json;

    /// <summary>
    /// Writes a CardBackId as its bare Value and reads it back.
    /// </summary>
    internal class JsonCardBackIdConverter : JsonIdConverter<CardBackId>
    {
        public JsonCardBackIdConverter()
                : base()
        { }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var id = (CardBackId)value;
            writer.WriteValue(id.Value);
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The reader expects a number such as 3, which becomes new CardBackId(3), the same
            // value that WriteJson wrote.
            var id = serializer.Deserialize<uint>(reader);
            return new CardBackId(id);
        }
    }
}
