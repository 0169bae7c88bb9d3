/*
 * Request body for the client-id call. JsonRequest serializes it as a single gatewayAcl field that
 * holds the API key.
 */
using Newtonsoft.Json;

namespace Data
{
    public class ClientIdRequest : JsonRequest
    {
        [JsonProperty("gatewayAcl")]
        public string ApiKey { get; set; }

        public ClientIdRequest(string apiKey)
        {
            ApiKey = apiKey;
        }
    }
}
