using Newtonsoft.Json;

namespace Data
{
    /// <summary>
    /// The gateway's answer for one action message, under "message".
    /// </summary>
    public class GatewayMessagesNetworkResponse
    {
        [JsonProperty("message")]
        public GatewayMessageItem Message { get; set; }
    }

    public class GatewayMessageItem
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("body")]
        public string Body { get; set; }
    }
}
