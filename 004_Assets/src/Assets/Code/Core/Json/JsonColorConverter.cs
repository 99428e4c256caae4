/*
 * Stores a UnityEngine.Color as a JSON array of four floats in r, g, b, a order. Reading takes the
 * same four slots back, and CanConvert limits the converter to Color alone.
 */
namespace Assets.Code.Core.Json
{
    using UnityEngine;
    using Newtonsoft.Json;

    /// <summary>
    /// Stores a Color as a four-number array [r,g,b,a], like JsonVector3Converter does for vectors.
    /// </summary>
    internal class JsonColorConverter : JsonConverter
    {
        public JsonColorConverter()
            : base()
        { }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var color = (Color)value;
            writer.WriteStartArray();
            writer.WriteValue(color.r);
            writer.WriteValue(color.g);
            writer.WriteValue(color.b);
            writer.WriteValue(color.a);
            writer.WriteEndArray();
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            var color = serializer.Deserialize<float[]>(reader);
            // The order must match WriteJson: [1,0,0,1] becomes opaque red. An array shorter than
            // four throws on indexing; extra entries are ignored.
            return new Color(color[0], color[1], color[2], color[3]);
        }

        public override bool CanConvert(System.Type objectType)
        {
            return objectType == typeof(Color);
        }
    }
}
