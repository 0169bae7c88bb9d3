/*
 * Maps the session-limits reply: a logged-in body whose limits object holds a default flag and a
 * list of id/value limits. The server may send one limit as a bare object or several as an array.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElroNo.Responses
{
    public class SessionLimitsSuccessResponse : MaSResponse<Response<SessionLimitsSuccessResponse.Body>>
    {
        public class Body : LoggedInResponseBody
        {
            /// <summary>
            /// AllowNull makes the limits key mandatory while still accepting null as its value.
            /// </summary>
            [JsonProperty("limits", Required = Required.AllowNull), JsonConverter(typeof(EmptyStringConverter<Limits>))]
            public Limits Limits { get; set; }
        }

        public class Limits : IDefaultPopulator
        {
            [JsonProperty("default")]
            public bool DefaultValue { get; set; }

            [JsonProperty("limit"), JsonConverter(typeof(SingleOrArrayConverter<Limit>))]
            public List<Limit> LimitItems{ get; set; }

            /// <summary>
            /// Gives an empty limit list rather than null.
            /// </summary>
            public void SetupDefaults()
            {
                LimitItems = new List<Limit>();
            }
        }

        public class Limit
        {
            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("value")]
            public double Value { get; set; }
        }        
    }

    public class SingleOrArrayConverter<T> : BaseJsonReaderConverter<List<T>>{
        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            var token = JToken.Load(reader);

            // An array is read as a list; any other token is read as one T and wrapped, so
            // {"id":"a","value":5} becomes a one-item list.
            if (token.Type == JTokenType.Array)
            {
                return token.ToObject<List<T>>();
            }
            return new List<T> { token.ToObject<T>() };
        }
    }
}
