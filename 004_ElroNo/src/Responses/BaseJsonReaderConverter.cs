using System;
using Newtonsoft.Json;

namespace ElroNo.Responses
{
    /// <summary>
    /// Read-only converter for T; writing is left to the default serializer.
    /// </summary>
    public abstract class BaseJsonReaderConverter<T> : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType)
        {
            return typeof(T).IsAssignableFrom(objectType);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
