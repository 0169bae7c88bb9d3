/*
 * Serializes the request to JSON with null-valued members omitted, using fresh settings on every
 * call.
 */
using Newtonsoft.Json;

namespace ElroNo.Requests
{
    abstract class JsonRequest
    {
        public virtual string ToJson() => JsonConvert.SerializeObject(this, SerializationSettings);

        protected JsonSerializerSettings SerializationSettings => new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
    }
}
