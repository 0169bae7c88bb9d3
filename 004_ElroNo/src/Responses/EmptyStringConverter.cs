using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElroNo.Responses
{
    /// <summary>
    /// Reads an object into a T that has had its defaults set; an empty string, which the service
    /// sends for a missing object, or null reads as null.
    /// </summary>
    public class EmptyStringConverter<T> : BaseJsonReaderConverter<T> where T : IDefaultPopulator, new()
    {
        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            var token = JToken.Load(reader);

            if (token.Type != JTokenType.Object)
            {
                return null;
            }

            var value = new T();
            value.SetupDefaults();
            serializer.Populate(token.CreateReader(), value);

            return value;
        }
    }
}
