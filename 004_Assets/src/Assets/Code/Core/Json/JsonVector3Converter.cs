/*
 * Stores a Vector3 in JSON as a three-number array, so (1, 2, 3) is written as [1.0, 2.0, 3.0],
 * and rebuilds it from a float array on read. CanConvert accepts exactly Vector3.
 */
namespace Assets.Code.Core.Json
{
    using UnityEngine;
    using Newtonsoft.Json;

    internal class JsonVector3Converter : JsonConverter
    {
        public JsonVector3Converter()
            : base()
        { }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var vec = (Vector3)value;
            writer.WriteStartArray();
            writer.WriteValue(vec.x);
            writer.WriteValue(vec.y);
            writer.WriteValue(vec.z);
            writer.WriteEndArray();
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Only elements 0 to 2 are used: extra elements are ignored, and an array shorter than
            // three throws IndexOutOfRangeException.
            var vector = serializer.Deserialize<float[]>(reader);
            return new Vector3(vector[0], vector[1], vector[2]);
        }

        public override bool CanConvert(System.Type objectType)
        {
            return objectType == typeof(Vector3);
        }
    }
}
