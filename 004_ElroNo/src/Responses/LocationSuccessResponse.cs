using Newtonsoft.Json;

namespace ElroNo.Responses
{
    /// <summary>
    /// Location reply: whether the position is inside a region the service allows, and which.
    /// </summary>
    public class LocationSuccessResponse : MaSResponse<Response<LocationSuccessResponse.Body>>
    {
        public class Body
        {
            [JsonProperty("allowed")]
            public bool Allowed { get; set; }

            [JsonProperty("region")]
            public string Region { get; set; }
        }
    }
}
