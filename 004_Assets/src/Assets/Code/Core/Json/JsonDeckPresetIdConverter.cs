/*
 * Unlike the numeric id converters, this one stores a DeckPresetId as text: its Value's string
 * form is written, and the text is read back as a System.Guid.
 */
namespace Assets.Code.Core.Json
{
    using com.pelnerix.omg.data;
    using Newtonsoft.Json;

    /// <summary>
    /// Writes a DeckPresetId as its bare Value and reads it back.
    /// </summary>
    internal class JsonDeckPresetIdConverter : JsonIdConverter<DeckPresetId>
    {
        public JsonDeckPresetIdConverter()
                : base()
        { }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var id = (DeckPresetId)value;
            // The written string must be a form that Guid parsing accepts, or ReadJson cannot
            // rebuild the id.
            writer.WriteValue(id.Value.ToString());
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            var id = serializer.Deserialize<System.Guid>(reader);
            return new DeckPresetId(id);
        }
    }
}
