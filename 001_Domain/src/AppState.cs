/*
 * Combines app and device details for JSON output, plus a fixed, read-only issuer value under the
 * key iss.
 */
using Newtonsoft.Json;

namespace Domain
{
    public class AppState
    {
        [JsonProperty("app")]
        public AppInfo AppInfo { get; set; }

        [JsonProperty("device")]
        public DeviceInfo DeviceInfo { get; set; }

        [JsonProperty("iss")]
        public string Issuer => "bribefen";
    }
}
