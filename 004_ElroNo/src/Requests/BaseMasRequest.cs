/*
 * Wraps a request body in an outer JSON object under the "request" key and turns it into UTF-8
 * application/json HTTP content; the verb and per-request context travel alongside it but are
 * excluded from the payload.
 */
using System.Text;
using Newtonsoft.Json;
using System.Net.Http;
using ElroNo.Requests.RequestVerbs;

namespace ElroNo.Requests
{
    internal class BaseMasRequest : JsonRequest, IMasRequest
    {
        [JsonProperty("request")]
        public MasRequestBody Request { get; private set; }

        [JsonIgnore]
        public RequestVerb Verb { get; set; }

        [JsonIgnore]
        public RequestContext Context { get; } = new RequestContext();

        public BaseMasRequest(MasRequestBody requestBody = null)
        {
            Request = requestBody;
        }

        public HttpContent ToHttpContent()
        {
            return new StringContent(ToJson(), Encoding.UTF8, "application/json");
        }

        public override string ToString()
        {
            return ToJson();
        }
    }
}
