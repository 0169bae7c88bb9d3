/*
 * Describes the device name, OS and OS version, with JsonProperty setting their JSON keys.
 */
using Newtonsoft.Json;

namespace Domain
{
    public class DeviceInfo
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("os")]
        public string Os { get; set; }

        [JsonProperty("osVersion")]
        public string OsVersion { get; set; }
    }
}
