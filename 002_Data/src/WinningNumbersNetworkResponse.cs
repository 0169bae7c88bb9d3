using Newtonsoft.Json;

namespace Data
{
    /// <summary>
    /// The gateway wraps each draw in "winningNumbers"; a draw-number range comes as an array of
    /// these wrappers, one per draw.
    /// </summary>
    public class WinningNumbersNetworkResponse
    {
        [JsonProperty(PropertyName = "winningNumbers")]
        public WinningNumbersResponse WinningNumbers { get; set; }
    }
}
