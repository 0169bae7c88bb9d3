/*
 * The middle jackpot layer; its jackpotsList key holds the list wrapper.
 */
using Newtonsoft.Json;

namespace Data
{
    public class JackpotResponseBody
    {
        [JsonProperty(PropertyName = "jackpotsList")]
        public JackpotListResponse Body { get; set; }
    }
}
