/*
 * The outer jackpot envelope; its jackpots key holds the response body.
 */
using Newtonsoft.Json;

namespace Data
{
    public class JackpotNetworkResponse
    {
        [JsonProperty(PropertyName = "jackpots")]
        public JackpotResponseBody Response { get; set; }
    }
}
