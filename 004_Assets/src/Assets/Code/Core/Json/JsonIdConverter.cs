/*
 * Generic base that ties a converter to the single id type T. CanConvert accepts exactly
 * typeof(T), not derived types, and TypeOfId reports T through IJsonIdConverter.
 */
namespace Assets.Code.Core.Json
{
    using Newtonsoft.Json;

    public abstract class JsonIdConverter<T> : JsonConverter, IJsonIdConverter
    {
        protected JsonIdConverter()
        { }

        public System.Type TypeOfId
        {
            get { return typeof(T); }
        }

        public override bool CanConvert(System.Type objectType)
        {
            return objectType == typeof(T);
        }
    }
}
