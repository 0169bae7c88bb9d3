using Newtonsoft.Json;

namespace Data
{
    /// <summary>
    /// One promotion as the server sends it; dates are "yyyy-MM-dd" text and both bounds count.
    /// </summary>
    public class PromotionBody
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("contentUrl")]
        public string ContentUrl { get; set; }

        [JsonProperty("imageUrl")]
        public string ImageUrl { get; set; }

        [JsonProperty("frequency")]
        public int Frequency { get; set; }

        [JsonProperty("recentcy")]
        public int Recentcy { get; set; }

        [JsonProperty("dateFrom")]
        public string DateFrom { get; set; }

        [JsonProperty("dateTo")]
        public string DateTo { get; set; }
    }
}
